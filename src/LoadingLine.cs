using UnityEngine;

public class LoadingLine : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
        
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Turns 2 degrees per call with no time scaling, so the caller's call rate sets the speed.
	/// </summary>
	public void Rotate()
    {
		transform.Rotate(-Vector3.up * 2.0f);
	}
}
