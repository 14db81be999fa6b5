/*
 * A component that holds one public integer, level, and no behaviour.
 */
using UnityEngine;

public class FishData : MonoBehaviour {
	public int level;
}
