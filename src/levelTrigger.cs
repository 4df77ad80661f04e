/*
 * When the object named Main Camera enters this collider, fades the full-screen texture toward
 * opaque and lowers the volume of every hasSound-tagged object each frame, then loads the scene at
 * the next build index once alpha passes 1.
 */
using UnityEngine;

public class levelTrigger : MonoBehaviour {
	public float fadingSpeed = 0.2f;
	public float soundFadeOutSpeed = 0.2f;
	private bool fading ;
	private GUITexture fadeTexture;
	private GameObject[] objectsWithSound ;
	// Use this for initialization
	void Start () {
		this.fadeTexture = GameObject.Find ("fadeInOutEffect").guiTexture;
		this.fadeTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		this.objectsWithSound = GameObject.FindGameObjectsWithTag ("hasSound");
	}
	
	// Update is called once per frame
	void Update () {
		if (fading) {
			// Starts from whatever alpha the texture already has, so from zero at the default 0.2
			// per second the fade to full takes about 5 seconds.
			float newAlpha = fadeTexture.color.a + Time.deltaTime * fadingSpeed;
			if (newAlpha >1.0) {
				newAlpha = 1.0f ;
				fadeTexture.color = new Color (fadeTexture.color.r, fadeTexture.color.g, fadeTexture.color.b, newAlpha) ;
				fading = false ;
				this.fadingFinishes ();
			}
			fadeTexture.color = new Color (fadeTexture.color.r, fadeTexture.color.g, fadeTexture.color.b, newAlpha) ;
			foreach ( GameObject noisyObject in this.objectsWithSound ){
				if ( !noisyObject.audio.mute ){
					float newSoundLevel = noisyObject.audio.volume - Time.deltaTime * soundFadeOutSpeed;
					// A source is muted rather than set below zero; muted sources are skipped on
					// later frames.
					if ( newSoundLevel < 0 ){
						noisyObject.audio.mute = true ;
					}else {
						noisyObject.audio.volume = newSoundLevel ;
					}
				}
			}
		}
	}
	
	void fadingFinishes() {
		Application.LoadLevel (Application.loadedLevel+1);
	}
	
	void OnTriggerEnter( Collider other ) {
		if (other.name == "Main Camera") {
			if (!this.fading) {
				fading = true ;
			}
		}
	}
}
