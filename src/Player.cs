using UnityEngine;

/// <summary>
/// The player's profile. Reach it through Instance(), as GlobalData.
/// </summary>
public class Player : MonoBehaviour {
	// -1 while no line is chosen.
	int selectLineID = -1;
	
	//Singleton
	private static Player s_Instance;
	
	public static Player Instance() {
		if (s_Instance == null){
			s_Instance = FindObjectOfType(typeof (Player)) as Player;
			if(s_Instance == null){
				GameObject obj = new GameObject("Player");
				s_Instance = obj.AddComponent(typeof (Player)) as Player;
			}
		}
		
		return s_Instance;
	}
	
	public int GetSelectLineID(){
		return selectLineID;
	}
	
	public void SetSelectLineID(int id){
		selectLineID = id;
	}
	
	/// <summary>
	/// A new instance of the line that GlobalData's lineObject selects now.
	/// </summary>
	public LineData GetSelectLineData(){
		return GlobalData.Instance().lineObject.GetObject().GetComponent<LineData>();
	}
}
