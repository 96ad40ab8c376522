/*
 * Builds a level by hand, giving each GameObject its scripts and settings, sends Start to every
 * one, and then drives a fixed playthrough by sending engine messages directly and printing state
 * after each step. Create records every object in _level in creation order. Frame walks that list
 * each step, and Click and the Input stub fake a press frame and a release frame. Quitting is
 * hooked first, so a quit prints and ends the process; reaching the last line therefore means Exit
 * did not quit.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds a level's objects with their scripts, starts them, and walks the
/// player through the level, printing what changed after each step.
/// </summary>
public static class Program
{
	/// <summary>
	/// Objects stay in this list even after Destroy takes them out of the scene, so Frame has to
	/// filter them.
	/// </summary>
	private static List<GameObject> _level = new List<GameObject>();

	public static void Main()
	{
		// Subscribed before anything runs, so a quit raised from any script goes through Quit.
		Application.quitting += Quit;

		GameObject titleCamera = Create("Main Camera");
		Camera camera = titleCamera.AddComponent<Camera>();
		// Parented under the camera object, as in the title-screen test, where the Play button
		// sits under the camera it switches off.
		GameObject play = Button<TitleScreenPlay>("Play", titleCamera);
		GameObject exit = Button<TitleScreenExit>("Exit", titleCamera);

		GameObject managerObject = Create("GameManager");
		// The tag is set before the Start loop below, so tag lookups made at Start see it.
		managerObject.tag = "GameManager";
		GameManager manager = managerObject.AddComponent<GameManager>();
		// The wall's Color 4 and the Red ability, which the gameplay test shows as colour 4, both
		// pair with color4.
		manager.color0 = new Color(0.5f, 0, 0.5f);
		manager.color1 = new Color(0, 0, 1);
		manager.color2 = new Color(0, 1, 0);
		manager.color3 = new Color(1, 1, 0);
		manager.color4 = new Color(1, 0, 0);
		Create("GUI").AddComponent<GUIBehaviour>();

		GameObject player = Create("Player");
		player.tag = "Player";
		SpriteRenderer playerSprite = player.AddComponent<SpriteRenderer>();
		Collider2D playerCollider = player.AddComponent<BoxCollider2D>();

		GameObject red = Create("Red");
		red.AddComponent<AbilityGain>().AbilityName = "Red";
		GameObject wall = Create("RedWall");
		wall.AddComponent<FilterWall>().Color = 4;
		SpriteRenderer wallSprite = wall.AddComponent<SpriteRenderer>();
		// The wall's collider sits on a separate object named wall name plus _phys, the same
		// pairing the filter-wall test uses.
		Collider2D wallCollider = Create("RedWall_phys").AddComponent<BoxCollider2D>();
		// Left empty: the pickup and kill tests expect this body to vanish along with its _pick or
		// _kill partner.
		Create("Gloves");
		GameObject gloves = Create("Gloves_pick");
		gloves.AddComponent<ItemPickup>();
		gloves.AddComponent<BoxCollider2D>().isTrigger = true;
		Create("Enemy");
		GameObject enemyKill = Create("Enemy_kill");
		enemyKill.AddComponent<EnemyKillTrigger>();
		GameObject ladder = Create("Ladder");
		SpriteRenderer popup = Create("HelpPopup").AddComponent<SpriteRenderer>();
		popup.enabled = false;
		ladder.AddComponent<Ladder>().HelpPopup = popup.transform;
		GameObject hole = Create("Hole");
		hole.AddComponent<HoleTrigger>();

		// Start is sent only after every object exists, so lookups made during Start can find all
		// of them.
		foreach(GameObject gameObject in _level) {
			gameObject.SendMessage("Start");
		}
		Frame(1f / 60);

		play.SendMessage("OnMouseEnter");
		Console.WriteLine("Hover Play: sprite " + play.GetComponent<SpriteRenderer>().sprite.name);
		Click(play);
		Console.WriteLine("Click Play: sprite " + play.GetComponent<SpriteRenderer>().sprite.name + ", title camera on " + camera.enabled);
		// Ten frames of 0.1 s make one second; in the title test, two Updates of 0.5 s bring the
		// up sprite back.
		for(int frame = 0; frame < 10; frame++) {
			Frame(0.1f);
		}
		Console.WriteLine("A second later: sprite " + play.GetComponent<SpriteRenderer>().sprite.name);

		red.SendMessage("OnTriggerEnter2D", playerCollider);
		Color tint = playerSprite.color;
		Console.WriteLine("Touch Red: abilities " + manager.Game.Player.Abilities.Count + ", tint (" + tint.r + ", " + tint.g + ", " + tint.b + "), wall collider on " + wallCollider.enabled + ", wall alpha " + wallSprite.color.a);

		gloves.SendMessage("OnTriggerEnter2D", playerCollider);
		Console.WriteLine("Touch the gloves: inventory " + manager.Game.Player.Inventory.Count + ", pickup there " + (GameObject.Find("Gloves_pick") != null));

		// A contact normal of (0, 1) counts as landing from above; the test shows that a side
		// normal (1, 0) kills nothing.
		enemyKill.SendMessage("OnCollisionEnter2D", new Collision2D(player, new ContactPoint2D(new Vector2(0, 1))));
		Console.WriteLine("Land on the enemy: enemy there " + (GameObject.Find("Enemy") != null));

		ladder.SendMessage("OnTriggerEnter2D", playerCollider);
		Console.WriteLine("Enter the ladder: popup shown " + popup.enabled);
		// Keys stay held in the static Input set, so Z is held across one frame and the Stay
		// message and then released before later steps.
		Input.HoldKey(KeyCode.Z);
		Frame(1f / 60);
		ladder.SendMessage("OnTriggerStay2D", playerCollider);
		Input.ReleaseKey(KeyCode.Z);
		Console.WriteLine("Hold Z: layer " + manager.Game.Layer);
		ladder.SendMessage("OnTriggerExit2D", playerCollider);
		Console.WriteLine("Leave the ladder: popup shown " + popup.enabled);

		hole.SendMessage("OnTriggerEnter2D", playerCollider);
		Console.WriteLine("Fall into the hole: layer " + manager.Game.Layer);

		Click(exit);
		Console.WriteLine("Exit did not quit");
	}

	/// <summary>
	/// The GameObject constructor also adds the object to the scene; _level is a second list that
	/// the scene's removals don't touch.
	/// </summary>
	private static GameObject Create(string name)
	{
		GameObject gameObject = new GameObject(name);
		_level.Add(gameObject);
		return gameObject;
	}

	private static GameObject Button<T>(string name, GameObject titleCamera) where T : MonoBehaviour, new()
	{
		GameObject button = Create(name);
		button.transform.parent = titleCamera.transform;
		button.AddComponent<T>();
		button.AddComponent<BoxCollider2D>();
		button.AddComponent<SpriteRenderer>();
		return button;
	}

	// Left button pressed on the object for one frame, then released on it the next.
	private static void Click(GameObject button)
	{
		// EndFrame between the two messages clears the press, so OnMouseUp sees only the release
		// and not both.
		Input.PressMouseButton(0);
		button.SendMessage("OnMouseDown");
		Input.EndFrame();
		Input.ReleaseMouseButton(0);
		button.SendMessage("OnMouseUp");
		Input.EndFrame();
	}

	// Update on every object still in the scene.
	private static void Frame(float deltaTime)
	{
		// Time.deltaTime keeps this value until the next Frame, so messages sent between frames
		// see the last step's delta.
		Time.deltaTime = deltaTime;
		foreach(GameObject gameObject in _level) {
			// A reference check, not a name check: destroyed objects are skipped. If two objects
			// shared a name, only the first one still in the scene would get Update.
			if(GameObject.Find(gameObject.name) == gameObject) {
				gameObject.SendMessage("Update");
			}
		}
	}

	private static void Quit()
	{
		Console.WriteLine("Click Exit: the game quits");
		Environment.Exit(0);
	}
}
