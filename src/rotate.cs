using UnityEngine;

public class rotate : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Frame-rate independent spin around Z at 3000 degrees per second.
		transform.Rotate(0,0,Time.deltaTime*3000);
	}
}
