/*
 * Launches the lure. A lure instance without its own rigidbody is attached here, and each physics
 * step pushes this object with a fading upward force and tilts the lure to match vertical speed.
 */
using UnityEngine;

public class LureShot : MonoBehaviour {
	public Transform linePoint;
	public LineRender lineRender;
	
	GameObject lureObject;
	
	Vector3 force = new Vector3();
	Quaternion originRotate;
	
	Transform childLure;
	
	// Use this for initialization
	void Start () {
		lureObject = GlobalData.Instance().lureObject.NewInstance();
		
		Destroy(lureObject.rigidbody);
		
		lureObject.transform.position = transform.position;		
		lureObject.transform.parent = transform;
		childLure = transform.GetChild(1);
		originRotate = childLure.rotation;
		
		force.x = 0.0f;
		force.y = 12.3f;
		force.z = -2.6f;
		
		lineRender.Shot = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate() {
        // The upward force drops by 0.06 per step from 12.3. After 72 steps it is 7.98, so the
        // next step sets it to 0, leaving only the −2.6 push along z.
        if(force.y > 8.0f) {
			force.y -= 0.06f;
        }
        else    {
			force.y = 0;
        }
		
		rigidbody.AddForce(force);
		Vector3 vel = rigidbody.velocity;
		
		childLure.rotation = originRotate;
		childLure.Rotate(new Vector3((vel.y * 12.0f), 0.0f, 0.0f));
		
		if(rigidbody.position.y < -2.1f) {
			rigidbody.velocity = Vector3.zero;
			rigidbody.useGravity = false;
		}
	}
}
