/*
 * Fades a full-screen texture from opaque white to transparent at fadingSpeed alpha per second
 * while the Main Camera's CharacterController stays disabled, then re-enables the controller once
 * alpha reaches zero.
 */
using UnityEngine;

public class levelFadeIn : MonoBehaviour {
	public float fadingSpeed = 0.4f;
	private bool fading ;
	private GUITexture fadeTexture;
	private CharacterController player ;
	
	// Use this for initialization
	void Start () {
		fadeTexture = GameObject.Find ("fadeInOutEffect").guiTexture;
		fadeTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		fadeTexture.color = Color.white;
		fading = true;
		player = GameObject.Find("Main Camera").GetComponent<CharacterController> ();
		player.enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (fading) {
			if (fadeTexture.color.a > 0.0) {
				// At the default 0.4 per second, alpha drops from 1 to 0 in about 2.5 seconds;
				// clamping keeps it from going negative.
				float newAlpha = fadeTexture.color.a - Time.deltaTime * fadingSpeed;
				if (newAlpha <0.0) {
					newAlpha = 0.0f ;
					
				}
				fadeTexture.color = new Color (fadeTexture.color.r, fadeTexture.color.g, fadeTexture.color.b, newAlpha) ;
			}
			else {
				if (fading){
					fading = false;
					player.enabled = true;
				}
			}
		}
	}
}
