/*
 * Tests the title buttons by sending mouse messages while the Input stub reports button state.
 * Play swaps sprites on hover and left press, switches off its parent camera, and returns to the
 * up sprite once time has passed. Exit raises Application.quitting.
 */
using System;
using UnityEngine;
using Xunit;

public class TitleScreenTests : LevelTest
{
	[Fact]
	public void PlayButtonShowsHoverAndLeftPressAndTurnsTheTitleCameraOff()
	{
		Camera titleCamera = Create<Camera>("Main Camera");
		TitleScreenPlay play = Create<TitleScreenPlay>("Play");
		play.transform.parent = titleCamera.transform;
		SpriteRenderer sprite = play.gameObject.AddComponent<SpriteRenderer>();
		GameObject button = play.gameObject;
		button.SendMessage("Start");

		button.SendMessage("OnMouseEnter");
		Assert.Equal("play_button_over", sprite.sprite.name);
		button.SendMessage("OnMouseExit");
		Assert.Equal("play_button_up", sprite.sprite.name);

		// The right button (1) must change neither the sprite nor the camera.
		Input.PressMouseButton(1);
		button.SendMessage("OnMouseDown");
		Assert.Equal("play_button_up", sprite.sprite.name);
		Assert.True(titleCamera.enabled);

		Input.PressMouseButton(0);
		button.SendMessage("OnMouseDown");
		// Input is static and shared across tests, so the press is cleared at once.
		Input.EndFrame();
		Assert.Equal("play_button_down", sprite.sprite.name);
		Assert.False(titleCamera.enabled);

		// After 0.5 s the sprite is still down; after the second Update, 1.0 s in total, it is up
		// again.
		Time.deltaTime = 0.5f;
		button.SendMessage("Update");
		Assert.Equal("play_button_down", sprite.sprite.name);
		button.SendMessage("Update");
		Assert.Equal("play_button_up", sprite.sprite.name);
	}

	[Fact]
	public void ExitButtonQuitsOnALeftClick()
	{
		TitleScreenExit exit = Create<TitleScreenExit>("Exit");
		exit.gameObject.AddComponent<SpriteRenderer>();
		bool quit = false;
		Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		exit.gameObject.SendMessage("Start");

		Input.PressMouseButton(0);
		exit.gameObject.SendMessage("OnMouseDown");
		Input.EndFrame();
		// Unsubscribed because the static event would otherwise outlive this test.
		Application.quitting -= onQuit;
		Assert.True(quit);
	}
}
