// Stand-in for the Screenshot Manager plug-in: the screen (blank: no renderer runs) is saved as a PNG in a gallery folder.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public static class ScreenshotManager
{
	public static event Action ScreenshotFinishedSaving, ImageFinishedSaving;

	public static IEnumerator Save(string fileName, string albumName, bool callback)
	{
		yield return new WaitForEndOfFrame();
		string folder = Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "Gallery", albumName)).FullName;
		string path = Path.Combine(folder, fileName + "_" + DateTime.Now.Ticks + ".png");
		File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG());
		Debug.Log("[gallery] saved " + path);
		if (callback) ScreenshotFinishedSaving?.Invoke();
	}
}
