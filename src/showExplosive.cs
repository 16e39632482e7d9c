/*
 * Activates five explosion particle objects, each after its own delay from timedelay. Start
 * schedules all five together, so every delay counts from Start rather than from the previous
 * explosion.
 */
using UnityEngine;

public class showExplosive : MonoBehaviour {

	public float[] timedelay;
	public GameObject[] explosiveParticles;
	
	// Use this for initialization
	void Start () {
		// Both arrays need at least five entries.
		Invoke ("ShowMe1",timedelay[0]);
		Invoke ("ShowMe2",timedelay[1]);
		Invoke ("ShowMe3",timedelay[2]);
		Invoke ("ShowMe4",timedelay[3]);
		Invoke ("ShowMe5",timedelay[4]);
	}
	void ShowMe1(){
		explosiveParticles[0].SetActive(true);

	}
	void ShowMe2(){
		explosiveParticles[1].SetActive(true);

	}
	void ShowMe3(){
		explosiveParticles[2].SetActive(true);

	}
	void ShowMe4(){
		explosiveParticles[3].SetActive(true);

	}
	void ShowMe5(){
		explosiveParticles[4].SetActive(true);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
