using UnityEngine;

public class LogoStart : MonoBehaviour
{	
    private float startTime;
    private bool soundPlay = false;
	
	// Use this for initialization
	void Start () {		
		// Reference point for the 0.7 second wait in Update.
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time - startTime < 0.7f)
			return;
		
	}
}
