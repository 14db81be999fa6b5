/*
 * Describes a fishing line: prices, length, tension, a tension value for each upgrade level, its
 * runtime length and an S-class bonus. Upgrade and SetUpgradeLevel set tension from
 * tensionUpgrade, and NewCopyData clones the line into a persistent object.
 */
using UnityEngine;

public class LineData : MonoBehaviour {	
	public int id;
	public string linename;
	public int rank;
	public int coins;
	public int bucks;
	public int freeBucks;
	public int length;
	public float tension;
	public int[] tensionUpgrade;

	int upgradeLevel;
	float curLength;
	float curMaxLength;
	bool bSClass = false;	//SClass
	
	// Use this for initialization
	void Awake ()
    {
		curLength = curMaxLength = length;
		
		if(GlobalData.freeVersion){
			bucks = freeBucks;
		}
	}
	
	public float CurLength{
		get{ return curLength; }set{ curLength = value; }
	}
	
	public float CurMaxLength{
		get{ return curMaxLength; }set{ curMaxLength = value; }
	}
	
	public int UpgradeLevel{
		set{ upgradeLevel = value; }
		get{ return upgradeLevel; }
	}
	
	public bool SClass{
		// Setting it to true adds a tenth of tension, truncated to an int. For example, 25.5 gains
		// (int)2.55 = 2 and becomes 27.5.
		set{ bSClass = value; if(bSClass) { linename = linename + "(S)"; tension += (int)(tension * 0.1f); } }
		get{ return bSClass; }
	}
	
	public GameObject NewCopyData(){
		GameObject data = new GameObject("lineObject");
		LineData component = data.AddComponent<LineData>();

		component.id = id;
		component.linename = linename;
		component.coins = coins;
		component.bucks = bucks;
		component.rank = rank;
		component.length = length;
		component.tension = tension;
		component.curLength = curLength;
		component.curMaxLength = curMaxLength;
		component.tensionUpgrade = tensionUpgrade;
		// This writes the field directly instead of using the SClass setter, so the copied name
		// and tension are not adjusted a second time.
		component.bSClass = bSClass;
		
		DontDestroyOnLoad(data);
		
		return data;
	}
	
	/// <summary>
	/// Stops at level 6, so tensionUpgrade needs six entries. Level n uses entry n-1. S-class lines
	/// also add an untruncated tenth, so an entry of 30 gives 33.
	/// </summary>
	public bool Upgrade(){
		if(upgradeLevel >= 6){
			return false;
		}
		
		
		upgradeLevel++;
		tension=tensionUpgrade[upgradeLevel-1];
		
		if(bSClass)
			tension += tensionUpgrade[upgradeLevel-1] * 0.1f;
			
		return true;
	}
	
	public void SetUpgradeLevel(int level){
		upgradeLevel = level;
		if(upgradeLevel != 0)
			tension = tensionUpgrade[upgradeLevel-1];
	}
	
	public void SetMaxLength(){
		curLength = length;
		curMaxLength = length;
	}
}
