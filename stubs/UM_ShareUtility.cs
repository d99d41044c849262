// Stand-in for the share plug-in's UM_ShareUtility (the phone's share sheet): it prints what
// would be shared, as there is no share sheet here.
using System;
using UnityEngine;

public static class UM_ShareUtility {
	public static void ShareMedia(string caption, string message, Texture2D texture) {
		Console.WriteLine("share: caption \"" + caption + "\", message \"" + message + "\", picture " + texture.width + "x" + texture.height);
	}
	public static void TwitterShare(string status, Texture2D texture) {
		Console.WriteLine("share to Twitter: \"" + status + "\", picture " + texture.width + "x" + texture.height);
	}
	public static void FacebookShare(string message, Texture2D texture) {
		Console.WriteLine("share to Facebook: \"" + message + "\", picture " + texture.width + "x" + texture.height);
	}
}
