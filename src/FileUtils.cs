/*
 * Persistent key/value store: one file per key in the folder "data" under
 * Application.persistentDataPath, the key escaped into the file name and the value's ToString()
 * as the file's text. The folder is read at every call, so a changed persistentDataPath is followed.
 */
using System;
using System.IO;
using UnityEngine;

public class FileUtils
{
	private static FileUtils instance;

	public static FileUtils getInstance ()
	{
		if (instance == null)
			instance = new FileUtils ();
		return instance;
	}

	private string path (string key)
	{
		return Path.Combine (Application.persistentDataPath, "data", Uri.EscapeDataString (key));
	}

	public string ReadFile (string key)
	{
		string p = path (key);
		if (!File.Exists (p))
			return null;
		return File.ReadAllText (p);
	}

	public int ReadInt (string key)
	{
		return int.Parse (ReadFile (key));
	}

	public void WriteFile (string key, object value)
	{
		string p = path (key);
		Directory.CreateDirectory (Path.GetDirectoryName (p));
		File.WriteAllText (p, value.ToString ());
	}
}
