using UnityEngine;

public class GameState : MonoBehaviour {
	// A game starts in the first state.
	public enum _State {
		state_Ready,
		state_Failed
	};
	
	public _State gameState;
}
