/*
 * An empty component with no fields and no messages.
 */
using UnityEngine;

public class TextSetup : MonoBehaviour {
}
