using UnityEngine;

/// <summary>
/// Holds the prefabs set in the scene. Every GetObject call returns a new instance; the caller destroys
/// or keeps it.
/// </summary>
public class ObjectSetup : MonoBehaviour {
	public GameObject[] prefabs;
	
	int selectedIndex;
	
	public int ObjectCount{
		get{ return prefabs.Length; }
	}
	
	public int SelectedIndex{
		get{ return selectedIndex; }
		set{ selectedIndex = value; }
	}
	
	public GameObject GetObject(int index){
		return (GameObject)Instantiate(prefabs[index]);
	}
	
	public GameObject GetObject(){
		return GetObject(selectedIndex);
	}
	
	public GameObject NewInstance(){
		return GetObject(selectedIndex);
	}
}
