/*
 * Builds a small scene on the stub engine for each script, drives it by sending Start, Update and
 * OnTriggerEnter by hand, and checks the objects the script changes. Each test begins with
 * Application.LoadLevel, which empties the static object list so that name and tag lookups cannot
 * see objects from another test.
 */
using UnityEngine;
using Xunit;

public class LevelScriptTests {
	[Fact]
	public void FadeInClearsTheOverlayThenFreesThePlayer() {
		Application.LoadLevel(0);
		GameObject camera = new GameObject("Main Camera");
		CharacterController player = camera.AddComponent<CharacterController>();
		camera.AddComponent<levelFadeIn>();
		GUITexture overlay = new GameObject("fadeInOutEffect").AddComponent<GUITexture>();
		Time.deltaTime = 1.5f;

		camera.SendMessage("Start");
		Assert.Equal(Color.white, overlay.color);
		Assert.Equal(Screen.height, overlay.pixelInset.height);
		Assert.False(player.enabled);
		camera.SendMessage("Update");
		// One 1.5-second step takes alpha from 1 to 0.4; a second step would reach -0.2, and the
		// next assert expects 0 instead.
		Assert.Equal(0.4f, overlay.color.a, 5);
		camera.SendMessage("Update");
		Assert.Equal(0f, overlay.color.a);
		// The player is freed only on the Update after the one that reaches 0.
		Assert.False(player.enabled);
		camera.SendMessage("Update");
		Assert.True(player.enabled);
	}

	[Fact]
	public void PlayerAtTheExitCoversTheScreenMutesTheSoundAndLoadsTheNextLevel() {
		Application.LoadLevel(2);
		GUITexture overlay = new GameObject("fadeInOutEffect").AddComponent<GUITexture>();
		AudioSource sound = new GameObject("noisy").AddComponent<AudioSource>();
		sound.gameObject.tag = "hasSound";
		AudioSource mutedSound = new GameObject("silenced").AddComponent<AudioSource>();
		mutedSound.gameObject.tag = "hasSound";
		mutedSound.mute = true;
		GameObject exit = new GameObject("levelTrigger");
		exit.AddComponent<levelTrigger>();
		Collider player = new GameObject("Main Camera").AddComponent<CharacterController>();
		Time.deltaTime = 1.25f;
		exit.SendMessage("Start");

		// A collider that is not on Main Camera leaves the overlay clear.
		exit.SendMessage("OnTriggerEnter", new GameObject("crate").AddComponent<Collider>());
		exit.SendMessage("Update");
		Assert.Equal(0f, overlay.color.a);
		exit.SendMessage("OnTriggerEnter", player);
		exit.SendMessage("Update");
		exit.SendMessage("OnTriggerEnter", player);
		exit.SendMessage("Update");
		exit.SendMessage("Update");
		exit.SendMessage("Update");
		Assert.False(sound.mute);
		Assert.Equal(2, Application.loadedLevel);
		// This is the fifth Update since the player first entered; it covers the screen, mutes and
		// zeroes the playing source and loads level 3, one past the level 2 set at the start.
		exit.SendMessage("Update");
		Assert.Equal(1f, overlay.color.a);
		Assert.True(sound.mute);
		Assert.Equal(0f, sound.volume);
		// The source that was already muted keeps its volume.
		Assert.Equal(1f, mutedSound.volume);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void PlayerAtTheC3TriggerRevealsTheLightAndTheExit() {
		Application.LoadLevel(0);
		GameObject theLight = new GameObject("theLight");
		GameObject exit = new GameObject("levelTrigger");
		ParticleSystem fakeLight = new GameObject("fakeLight").AddComponent<ParticleSystem>();
		TextMesh sign = new GameObject("C3-fake?").AddComponent<TextMesh>();
		GameObject c3 = new GameObject("C3");
		c3.AddComponent<C3_progressTrigger>();

		c3.SendMessage("Start");
		Assert.False(theLight.activeSelf);
		Assert.False(exit.activeSelf);
		// A collider not on Main Camera changes nothing.
		c3.SendMessage("OnTriggerEnter", new GameObject("crate").AddComponent<Collider>());
		Assert.Null(sign.text);
		c3.SendMessage("OnTriggerEnter", new GameObject("Main Camera").AddComponent<CharacterController>());
		Assert.True(theLight.activeSelf);
		Assert.True(exit.activeSelf);
		Assert.False(c3.activeSelf);
		Assert.Equal("Then maybe you should turn around.", sign.text);
		// The sign ends 40 units behind its starting z of 0.
		Assert.Equal(-40f, sign.gameObject.transform.position.z);
		Assert.False(fakeLight.loop);
	}
}
