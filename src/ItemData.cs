/*
 * Holds one shop item's prices, texts and level, returns the Korean or the default info text by
 * the global language, and can clone itself into a persistent object.
 */
using UnityEngine;

public class ItemData : MonoBehaviour {
	public int id;
	public string itemname;
	public string itemInfo;
	public string itemInfoK;
	public int coins;
	public int bucks;
	public int freeBucks;
	public int[] levelCost;
	
	int level;
	int quantity = 1;
	
	// Use this for initialization
	void Awake () {
		bucks = freeBucks;
	}
	
	public int Level{
		get{ return level; }set{ level = value; }
	}
	
	public int Quantity{
		get{ return quantity; }
		set{ quantity = value; }
	}
	
	//Language
	public string ItemInfo{
		get{ if(GlobalData.Instance().Language == 1){
				return itemInfoK;
			}else{
				return itemInfo;
			}
		}
	}
	
	/// <summary>
	/// AddComponent runs the copy's Awake first, so its bucks briefly equals its own freeBucks
	/// before it is overwritten. Quantity is not copied, so the copy starts at 1.
	/// </summary>
	public GameObject NewCopyData(){
		GameObject data = new GameObject("ItemObject");
		ItemData component = data.AddComponent<ItemData>();

		component.id = id;
		component.itemname = itemname;
		component.itemInfoK = itemInfoK;
		component.itemInfo = itemInfo;
		component.coins = coins;
		component.bucks = bucks;
		component.level = level;
		
		DontDestroyOnLoad(data);
		
		return data;
	}
}
