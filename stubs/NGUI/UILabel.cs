// Stand-in for the UI library's label (outside code, not served by any registry).
using UnityEngine;

/// <summary>
/// A text label on screen.
/// </summary>
public class UILabel : MonoBehaviour {
	public string text;
}
