/*
 * Resolves per-platform file paths, then reads, writes and downloads whole files as raw bytes.
 * PathForFile gives the location that the other methods take as their path argument. DownloadFile
 * is a coroutine that a MonoBehaviour must run; it overwrites the target file once the request
 * succeeds. ReadFile throws if the file is missing, so callers wrap it in try/catch.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class FileManager  {
	public FileManager ()
	{
	}
	
	public string PathForFile (string filename)
	{
		string path;
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// On iOS this drops the last five characters of the persistent data path, cuts at the
			// last '/', and appends "Documents" and then the filename.
			path = Application.persistentDataPath.Substring(0, Application.persistentDataPath.Length - 5);
			path = path.Substring(0, path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path, "Documents"), filename);
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			string folder = Application.persistentDataPath;
			// On Android the file sits in the parent folder of the persistent data path.
			folder = folder.Substring (0, folder.LastIndexOf ('/') );
			return Path.Combine (folder, filename);
		}
		else 
		{
			string folder;
			folder = Application.dataPath;
			// Any other platform uses the folder that contains the data folder.
			folder = folder.Substring(0, folder.LastIndexOf('/'));
			return Path.Combine(folder, filename);
		}
	}
	
	public void SaveNativeFile (byte[] bytes, string path)
	{
		FileStream fs = new FileStream(path, FileMode.Create);
		fs.Write(bytes, 0, bytes.Length);
		fs.Flush();
		fs.Close();
	}
	
	public byte[] ReadFile (string filePath)
	{	
		Debug.Log ("ReadFile");
		FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
		fs.Seek (0, SeekOrigin.Begin);
		byte[] bs = new byte[fs.Length];
		// Reads the whole file with a single Read call into a buffer sized to the file length.
		fs.Read(bs, 0, bs.Length);
		fs.Close();
		return bs;
	}
	
	public IEnumerator DownloadFile (string url, string filePath)
	{
		WWW www = new WWW (url);
		yield return www;
		if (www.isDone && www.error == null) {
			byte[] datas = www.bytes;
			
			FileInfo fileInfo = new FileInfo (filePath);
			// FileInfo.Create truncates any existing file, so a new download replaces the old
			// copy.
			Stream sw = fileInfo.Create ();
			sw.Write (datas, 0, datas.Length);
			sw.Close ();
			sw.Dispose ();
		}
	}
}
