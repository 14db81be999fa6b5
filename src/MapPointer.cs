/*
 * Makes one map marker selectable by touch or mouse. LateUpdate arms input only while GameStatus
 * is not 2 and the manager is selecting. A press must land inside the marker's screen box, and a
 * release inside the same box reports mapIndex to the manager and plays the select animation.
 */
using UnityEngine;

public class MapPointer : MonoBehaviour {
	public MapSelectManager mapSelectMan;
	public MapSelectCamera cam;
	public int mapIndex;
	
	GameObject pointerGo;
	GameObject pointerBase;
	float posy;
	float maxy;
	
	bool dir = false;
	
	
	Vector3 vel = Vector3.zero;
	Vector3 maxPos;
	Vector3 originPos;
	
	bool bTouched;
	bool bTouchEnable;
	
	// Use this for initialization
	void Awake()	{
		// Child 2 is the pointer. Maps above index 4 spin child 1 as their base, and the rest spin
		// child 0.
		pointerGo = transform.GetChild(2).gameObject;
		if(mapIndex > 4)
			pointerBase = transform.GetChild(1).gameObject;
		else
			pointerBase = transform.GetChild(0).gameObject;
		
		originPos = pointerGo.transform.position;
		maxPos = originPos + 0.2f * pointerGo.transform.forward;
	}
	
	void Start ()
    {
        foreach(AnimationState state in animation)
        {
            state.speed = 2.0f;
        }
	}		
	
	// Update is called once per frame
	void Update ()
    {
		pointerBase.transform.Rotate(0.0f, 1.5f, 0.0f);
	}
	
	void LateUpdate()
    {
		// Arming is renewed every frame while both conditions hold. Each release disarms input
		// until the next LateUpdate re-arms it.
		if(GlobalData.Instance().GameStatus == 2 || mapSelectMan.MapSelecting == false)
			return;
		
		bTouchEnable = true;
	}
	
	bool CheckTouch(Vector2 pos)
    {
		// The box is 64 pixels wide and runs from 32 below to 64 above the pointer's screen point.
		// A pointer at (100,200) accepts x from 68 to 132 and y from 168 to 264, with both ends
		// excluded.
		Vector3 scrPos = cam.camera.WorldToScreenPoint(pointerGo.transform.position);
		
		if((scrPos.x-32.0f < pos.x && scrPos.x+32.0f > pos.x) &&
			(scrPos.y-32.0f < pos.y && scrPos.y+64.0f > pos.y))
			return true;
		else
			return false;
	}
    
    ///--------------------------------------
    /// Windows Input
    ///--------------------------------------
    
    void MouseButtonDown(Vector3 pos)
    {
        if(bTouchEnable == false || bTouched == true)
            return;
			
		if(CheckTouch(pos))
			bTouched = true;
    }
    
    void MouseMoved(Vector3 pos)
    {
        
    }
    
    void MouseButtonUp(Vector3 pos)
    {
		bTouchEnable = false;
        if(bTouched == false)
            return;
        bTouched = false;
        //chk touch area
        if(CheckTouch(pos)){
            mapSelectMan.SetMapSelected(mapIndex);
			animation.Play("select");
		}
    }
    
    ///--------------------------------------
    /// Handy Input
    ///--------------------------------------

	void TouchBegin(Touch touch) {		
		if(bTouchEnable == false || bTouched == true)
            return;
			
		if(CheckTouch(touch.position))
			bTouched = true;
	}
	
	void TouchMoved(Touch touch) {
	}
	
	void TouchEnded(Touch touch) {
		bTouchEnable = false;
        if(bTouched == false)
            return;
        bTouched = false;
        //chk touch area
        if(CheckTouch(touch.position)){
            mapSelectMan.SetMapSelected(mapIndex);
			animation.Play("select");
		}
	}
	
	public void AnimReset()
    {
		animation.Play("idle");
	}
	
	public void AnimStart(){
		animation.Play("select");
	}
};
