// Does the engine's part for the scripts in src/.
using System;
using UnityEngine;

// Only the objects that get scripts receive Start and Update; the others are targets the scripts
// find.
GameObject camera = new GameObject("Main Camera");
CharacterController player = camera.AddComponent<CharacterController>();
camera.AddComponent<levelFadeIn>();
GUITexture overlay = new GameObject("fadeInOutEffect").AddComponent<GUITexture>();
AudioSource sound = new GameObject("music").AddComponent<AudioSource>();
sound.gameObject.tag = "hasSound";
GameObject theLight = new GameObject("theLight");
ParticleSystem fakeLight = new GameObject("fakeLight").AddComponent<ParticleSystem>();
TextMesh sign = new GameObject("C3-fake?").AddComponent<TextMesh>();
sign.text = "C3?";
GameObject exit = new GameObject("levelTrigger");
exit.AddComponent<levelTrigger>();
GameObject c3 = new GameObject("C3");
c3.AddComponent<C3_progressTrigger>();
GameObject[] scripted = { camera, exit, c3 };
// Every Start runs before the first Update, as in the engine.
foreach (GameObject o in scripted) {
	o.SendMessage("Start");
}
// At 30 frames a second, frame 90 falls at 3 seconds and frame 120 at 4.
Time.deltaTime = 1f / 30;
// Stops only when a script calls Application.LoadLevel, which changes loadedLevel.
for (int frame = 1; Application.loadedLevel == 0; frame++) {
	foreach (GameObject o in scripted) {
		o.SendMessage("Update");
	}
	if (frame == 90) {
		c3.SendMessage("OnTriggerEnter", player);
	}
	if (frame == 120) {
		exit.SendMessage("OnTriggerEnter", player);
	}
	// Logs every 15th frame and the frame the level changed; the held references still work after
	// LoadLevel empties the object list.
	if (frame % 15 == 0 || Application.loadedLevel != 0) {
		Console.WriteLine($"frame {frame}: alpha {overlay.color.a:0.00}, can move {player.enabled}, light {theLight.activeSelf}, sign {sign.text} z {sign.gameObject.transform.position.z}, loops {fakeLight.loop}, volume {sound.volume:0.00} mute {sound.mute}");
	}
}
Console.WriteLine($"level {Application.loadedLevel} loaded");
