/*
 * Moves the map camera. It glides from startPos back to its scene position; SetSelectMap then
 * zooms toward a map point, and ResetCamera zooms back out.
 */
using UnityEngine;

public class MapSelectCamera : MonoBehaviour
{
	public Transform startPos;
	public Transform[] mapPos;


	Vector3 velocity = Vector3.zero;	
	Vector3 origin;
	
	Transform mapTransform;
	
	bool bZoomIn	= false;
	bool bZoomOut	= false;
	bool bStart		= true;
	
	// Use this for initialization
	void Awake () {
		origin = transform.position;
		transform.position = startPos.position;
	}
	
	
	void Start ()
    {
	}	
	
	// Update is called once per frame
	void Update ()
    {
		if(bStart){
			transform.position = Vector3.SmoothDamp(transform.position, origin, ref velocity, 0.5f);
			// The intro glide ends once the camera is within about 0.003 units of origin, which is
			// 0.00001 squared.
			if((transform.position - origin).sqrMagnitude < 0.00001f)
				bStart = false;			
		}
		
		if(bZoomIn){
			// The zoom flags stay set after arrival, so the camera keeps following its target. All
			// moves share one velocity, which carries the current speed into a new move.
			transform.position = Vector3.SmoothDamp(transform.position, mapTransform.position , ref velocity,0.3f);
		}
		
		if(bZoomOut){
			transform.position = Vector3.SmoothDamp(transform.position, origin,ref velocity,0.3f);
		}
	}
	
	public void SetSelectMap(int index){
		
		// Indexes above 4 leave the camera where it is.
		if(index > 4)
				return;
		
		if(bZoomOut)
			bZoomOut=false;
		
		mapTransform = mapPos[index];
		bStart = false;
		bZoomIn = true;
	}
	
	public void ResetCamera(){
		if(bZoomIn){
			bZoomIn=false;
		}
		bZoomOut = true;
	}
};
