// Stand-in for the waypoint asset's path mover (outside code, not served by any registry).
using UnityEngine;

/// <summary>
/// While enabled, moves its object forward (+Z) at a steady speed, carrying its children.
/// </summary>
public class hoMove : MonoBehaviour {
	const float speed = 10f;

	void Update() {
		transform.position = transform.position + new Vector3(0, 0, speed * Time.deltaTime);
	}
}
