using UnityEngine;

/// <summary>
/// The map screen's manager. It waits for a choice, keeps the chosen map in GameData and zooms the
/// camera to it.
/// </summary>
public class MapSelectManager : MonoBehaviour {
	public MapSelectCamera cam;
	
	bool mapSelecting = true;
	
	public bool MapSelecting{
		get{ return mapSelecting; }
	}
	
	public void SetMapSelected(int index){
		mapSelecting = false;
		GameData.Instance().mapIndex = index;
		cam.SetSelectMap(index);
	}
}
