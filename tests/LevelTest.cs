using UnityEngine;
using Xunit;

using Assets.Scripts.Game;

// The stand-in engine holds one scene, and Input and Time, per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene holding a started GameManager (green color2, red color4)
/// and a "Player"-tagged object with a SpriteRenderer and a collider, as a level joins them.
/// </summary>
public abstract class LevelTest
{
	protected Game game;
	protected GameObject player;
	protected Collider2D playerCollider;

	protected LevelTest()
	{
		GameObject.DestroyAll();
		GameManager manager = Create<GameManager>("GameManager");
		manager.gameObject.tag = "GameManager";
		manager.color2 = new Color(0, 1, 0);
		manager.color4 = new Color(1, 0, 0);
		player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<SpriteRenderer>();
		playerCollider = player.AddComponent<BoxCollider2D>();
		manager.gameObject.SendMessage("Start");
		game = manager.Game;
	}

	// A new object of that name carrying the component.
	protected static T Create<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}
}
