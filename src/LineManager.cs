using UnityEngine;

public class LineManager : MonoBehaviour {
	ObjectSetup lineSetup;

	public Transform rodEdge;	
	
	/// <summary>
	/// Fetched in Awake so it is ready before Start selects the line.
	/// </summary>
	void Awake() {
		lineSetup = GlobalData.Instance().lineObject;
	}

	// Use this for initialization
	void Start () {
		SetLineType(Player.Instance().GetSelectLineID());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetLineType(int type){
		// A negative id, meaning nothing selected, falls back to the first line.
		if(type < 0){
			type = 0;
		}
		
		lineSetup.SelectedIndex = type;
		GameData.Instance().SetLineData(Player.Instance().GetSelectLineData() );
	}
}
