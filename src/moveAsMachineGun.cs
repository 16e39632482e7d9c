using UnityEngine;

/// <summary>
/// Keeps this object's yaw in step with AiTruit's, while keeping its own pitch and roll.
/// </summary>
public class moveAsMachineGun : MonoBehaviour {

	public GameObject AiTruit;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
			// Mixes world Euler x and z into local angles; these agree only when the parent has no
			// rotation.
			transform.localEulerAngles = new Vector3(transform.eulerAngles.x,AiTruit.transform.eulerAngles.y,transform.eulerAngles.z);
		
	}
}
