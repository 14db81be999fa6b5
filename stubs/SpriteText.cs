// Stand-in for the text mesh of a GUI package that no registry serves: it keeps its text and draws nothing.
using UnityEngine;

public class SpriteText : MonoBehaviour {
	public string Text { get; set; }
}
