/*
 * Describes a lure: prices, level, a chance for each fish level and the preferred fish. In the
 * free version Awake swaps in freeBucks, and NewCopyData clones the lure into a persistent object.
 */
using UnityEngine;

public class LureData : MonoBehaviour {
	public int id;
	public string lurename;
	public int level;
	public int coins;
	public int bucks;
	public int freeBucks;
	public int[] fishLevelPercent;
	public int[] preferFish;
	
	int quantity = 1;
	
	// Use this for initialization
	void Awake () {
		if(GlobalData.freeVersion){
			bucks = freeBucks;
		}
	}

	public int Quantity{
		get{ return quantity; }
		set{ quantity = value; }
	}

	public GameObject NewCopyData(){
		GameObject data = new GameObject("LureObject");
		LureData component = data.AddComponent<LureData>();

		component.id = id;
		component.lurename = lurename;
		component.coins = coins;
		component.bucks = bucks;
		component.level = level;
		// Both arrays are shared by reference with the copy, not duplicated. Quantity is not
		// copied, so the copy starts at 1.
		component.fishLevelPercent = fishLevelPercent;
		component.preferFish = preferFish;
		
		DontDestroyOnLoad(data);
		
		return data;
	}
	
	public int GetPercentFishLevel(int level){
		return fishLevelPercent[level];
	}
}
