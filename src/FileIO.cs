using UnityEngine;
using System.Globalization;
using System.IO;

/// <summary>
/// Reads the saved options and album from Application.persistentDataPath. option.txt holds one value a
/// line: musicVolume, soundVolume, reelPosX, reelPosY and vibration (true or false). album.txt holds one
/// line of 56 characters, 1 for a caught fish and 0 for one not caught.
/// </summary>
public class FileIO : MonoBehaviour {
	
	public bool OptionLoad(){
		string path = Path.Combine(Application.persistentDataPath, "option.txt");
		if(!File.Exists(path))
			return false;
		
		string[] lines = File.ReadAllLines(path);
		_Option option = GlobalData.Instance().option;
		option.musicVolume = float.Parse(lines[0], CultureInfo.InvariantCulture);
		option.soundVolume = float.Parse(lines[1], CultureInfo.InvariantCulture);
		option.reelPosX = float.Parse(lines[2], CultureInfo.InvariantCulture);
		option.reelPosY = float.Parse(lines[3], CultureInfo.InvariantCulture);
		option.vibration = bool.Parse(lines[4]);
		return true;
	}
	
	public void AlbumLoad(){
		string path = Path.Combine(Application.persistentDataPath, "album.txt");
		if(!File.Exists(path))
			return;
		
		string album = File.ReadAllText(path);
		bool[] fishAlbum = GlobalData.Instance().fishAlbum;
		for(int i=0 ; i<fishAlbum.Length ; ++i){
			fishAlbum[i] = album[i] == '1';
		}
	}
}
