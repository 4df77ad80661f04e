/*
 * Keeps two found objects hidden until the object named Main Camera enters this collider, then
 * shows them, changes and shifts a text mesh, and ends another object's particle looping.
 */
using UnityEngine;

public class C3_progressTrigger : MonoBehaviour {
	private GameObject realLight;
	private GameObject realTrigger ;
	private GameObject fakeLight ;
	// Use this for initialization
	void Start () {
		this.realLight = GameObject.Find("theLight");
		this.realTrigger = GameObject.Find("levelTrigger");
		this.fakeLight = GameObject.Find ("fakeLight");
		this.realLight.SetActive (false);
		this.realTrigger.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter( Collider other ) {
		if (other.name == "Main Camera") {
			this.realLight.SetActive(true);
			this.realTrigger.SetActive(true);
			// Deactivating itself makes this a one-shot trigger; the remaining lines in this call
			// still run.
			this.gameObject.SetActive(false);
			TextMesh tm = GameObject.Find("C3-fake?" ).GetComponent<TextMesh>();
			tm.text = "Then maybe you should turn around.";
			tm.gameObject.transform.Translate( new Vector3(0,0,-40));
			this.fakeLight.particleSystem.loop = false;
		}
	}
}
