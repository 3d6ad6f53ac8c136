// Stand-in for the share plug-in: nothing is shared here. It prints the caption, the message, the
// picture's width x height and the app that the share is meant for.
using System;
using UnityEngine;

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern) =>
		Console.WriteLine($"Share: {caption} | {message} | {texture.width}x{texture.height} | {packageNamePattern}");
}
