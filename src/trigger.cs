using UnityEngine;

/// <summary>
/// When anything enters this trigger, both soldier boats are parented to BoatTarget and its hoMove
/// movement is enabled.
/// </summary>
public class trigger : MonoBehaviour {

	public GameObject BoatTarget;
	public GameObject SolBoat1;
	public GameObject SolBoat2;
	
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other)
	{
			// Parenting first makes the boats ride along once hoMove starts moving BoatTarget. A
			// repeat entry only repeats the same setup.
			SolBoat1.transform.parent= BoatTarget.transform;
			SolBoat2.transform.parent= BoatTarget.transform;
			BoatTarget.GetComponent<hoMove>().enabled = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
