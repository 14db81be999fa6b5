/*
 * An empty component that adds no fields or messages to its object.
 */
using UnityEngine;

public class PopupManager : MonoBehaviour {
}
