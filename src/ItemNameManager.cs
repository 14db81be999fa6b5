/*
 * Shows one name label at a time from four groups: rods (type 0), lines (1), lures (2) and items
 * (any other type). activeType and activeIndex record the label on show so SetActiveName can hide
 * it before showing the next one. AllDisable and DisableActive reset them to type 0, index 0.
 */
using UnityEngine;

public class ItemNameManager : MonoBehaviour {
	public GameObject[] rodItem;
	public GameObject[] lineItem;
	public GameObject[] lureItem;
	public GameObject[] itemItem;
	
	/// <summary>
	/// Both start at 0, so the first SetActiveName hides rodItem[0]. This means rodItem must not be
	/// empty.
	/// </summary>
	int activeType;
	int activeIndex;
	
	// Use this for initialization
	void Awake () {
		for(int i=0 ; i<rodItem.Length ; ++i){
			rodItem[i].active = false;
		}
		
		for(int i=0 ; i<lineItem.Length ; ++i){
			lineItem[i].active = false;
		}
		
		for(int i=0 ; i<lureItem.Length ; ++i){
			lureItem[i].active = false;
		}
		
		for(int i=0 ; i<itemItem.Length ; ++i){
			itemItem[i].active = false;
		}
	}
	
	void Start () {
		
	}
	void Update ()
    {
	    
	}
	
	public void AllDisable(){
		for(int i=0 ; i<rodItem.Length ; ++i)
        {
			rodItem[i].active = false;
		}
		for(int i=0 ; i<lineItem.Length ; ++i)
        {
			lineItem[i].active = false;
		}
		for(int i=0 ; i<lureItem.Length ; ++i)
        {
			lureItem[i].active = false;
		}
		for(int i=0 ; i<itemItem.Length ; ++i)
        {
			itemItem[i].active = false;
		}
		
		activeType = activeIndex = 0;
	}
	/// <summary>
	/// Hides the previous label, then shows the requested one; for example, SetActiveName(2, 3)
	/// shows lureItem[3]. The index must be in range for the chosen array.
	/// </summary>
	public void SetActiveName(int type, int index)
    {
		if(activeType == 0) {
			rodItem[activeIndex].active = false;
        }
		else if(activeType == 1) {
			lineItem[activeIndex].active = false;
        }
		else if(activeType == 2) {
			lureItem[activeIndex].active = false;
        }
		else {
			itemItem[activeIndex].active = false;
        }
		
		if(type == 0) {
			rodItem[index].active = true;
        }
		else if(type == 1) {
			lineItem[index].active = true;
        }
		else if(type == 2) {
			lureItem[index].active = true;
        }
		else {
			itemItem[index].active = true;
        }
		activeType = type;
		activeIndex = index;
	}
	
	public void DisableActive(){
		if(activeType == 0) {
			rodItem[activeIndex].active = false;
        }
		else if(activeType == 1) {
			lineItem[activeIndex].active = false;
        }
		else if(activeType == 2) {
			lureItem[activeIndex].active = false;
        }
		else {
			itemItem[activeIndex].active = false;
        }
		
		activeType = 0;
		activeIndex = 0;
	}
}
