/*
 * Draws a two-point line from this object to target and updates both ends each frame in
 * LateUpdate. While Shot is set, it also moves this object upward.
 */
using UnityEngine;

public class LineRender : MonoBehaviour {
	public GameState gameState;
	LineRenderer lineRenderer;
	GameState._State curState;
	public Transform target;
	public float w1 = 0.002f;
	public float w2 = 0.002f;
	public Material mat;
	public int lineCount = 3;
	bool bShot = false;

	void Awake() {
		gameState = (GameState)FindObjectOfType(typeof(GameState));
	}

	// Use this for initialization
	void Start () {
		lineRenderer = gameObject.AddComponent<LineRenderer>();
		lineRenderer.material = mat;
		lineRenderer.SetColors(Color.white, Color.white);
		lineRenderer.SetWidth(w1, w2);
		// lineCount is forced to 2 before the renderer is sized, so vertices 0 and 1 are the
		// whole line.
		lineCount = 2;
		lineRenderer.SetVertexCount(lineCount);
		
		lineRenderer.SetPosition(0, transform.position);
		lineRenderer.SetPosition(lineCount-1, target.position);
	}
	
	void LateUpdate () {
		lineRenderer.SetPosition(0, transform.position);

		// In the failed state both ends sit at this object's position, so the line collapses to
		// nothing.
		if(gameState.gameState == GameState._State.state_Failed){
			lineRenderer.SetPosition(lineCount-1, transform.position);
		}else{
			lineRenderer.SetPosition(lineCount-1, target.position);
		}
	}
	
	void Update () {
		// Rises 0.05 per frame until y reaches 2.5; from 2.4 it steps to about 2.45, then about
		// 2.5, and stops.
		if(bShot){
			if(transform.position.y < 2.5f)
				transform.Translate(0f, 0.05f, 0f);
			
			lineRenderer.SetPosition(0, transform.position);
		}
	}
	
	public bool Shot{
		set{ bShot = value; }
	}
}
