// Stand-in for the phone's share service: prints the share sheet that would open, and does nothing more.
using System;

public static class SocialNetworks {
	public static void ShareURL (string title, string url) {
		Console.WriteLine ("share: " + title + " " + url);
	}
}
