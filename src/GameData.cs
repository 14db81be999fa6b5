using UnityEngine;

/// <summary>
/// The state of one fishing game. Reach it through Instance(), as GlobalData.
/// </summary>
public class GameData : MonoBehaviour {
	// Map chosen on the map screen; BoatManager picks the boat from it.
	public int mapIndex;
	
	LineData lineData;
	
	//Singleton
	private static GameData s_Instance;
	
	public static GameData Instance() {
		if (s_Instance == null){
			s_Instance = FindObjectOfType(typeof (GameData)) as GameData;
			if(s_Instance == null){
				GameObject obj = new GameObject("GameData");
				s_Instance = obj.AddComponent(typeof (GameData)) as GameData;
			}
		}
		
		return s_Instance;
	}
	
	public LineData LineData{
		get{ return lineData; }
	}
	
	public void SetLineData(LineData data){
		lineData = data;
	}
}
