/*
 * Lets the player climb between layer LowerLevelIndex and the layer above while inside this
 * trigger. Update takes the Game from the tagged GameManager every frame. On entry the script
 * shows HelpPopup and reports this ladder to the game; on exit it hides the popup and clears that
 * report. While the player is inside, Z climbs up and C climbs down, each only from the matching
 * layer.
 */
using UnityEngine;


public class Ladder : PhysicsScriptBase {

	public int LowerLevelIndex;
	private Assets.Scripts.Game.Game game;

	public Transform HelpPopup;

	void Start () {
	}

	void Update () {
		GameObject gameManagerObject = GameObject.FindGameObjectWithTag("GameManager");
		if(gameManagerObject == null) {
			Debug.Log("Could not find GameManagerObject object byt tagName GameManager");
		}
		GameManager gameManager = null;
		if(gameManagerObject != null) {
			gameManager = gameManagerObject.GetComponent("GameManager") as GameManager;
		}
		if(gameManager == null) {
			Debug.Log("Could not find GameManager Script");
		}
		game = gameManager.Game;
	}
	
	
	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.tag == "Player") {
			SpriteRenderer sr = HelpPopup.gameObject.GetComponent<SpriteRenderer>();
			sr.enabled = true;
			game.setAboveLadder(LowerLevelIndex);
		}
	}
	void OnTriggerStay2D(Collider2D other) {
		Debug.Log("Ladder " + LowerLevelIndex + " -> " + (LowerLevelIndex +1) + " (cur=" + game.Layer + ", other=" + other.gameObject.tag + ")");
		if(other.gameObject.tag == "Player") {
			Debug.Log("OK");

			// Ladder 3 calls ChangeLayer(10, false) on every physics step the player stays inside,
			// before the key checks read the layer.
			if(LowerLevelIndex == 3) {
				game.ChangeLayer(10, false);
			}

			// The layer is read once, before the up check. On ladder 2 at layer 2 with both keys
			// held, Z climbs to 3, but C still compares the stored 2 against 3 and does nothing.
			int layer = game.Layer;
			if(Input.GetKey(KeyCode.Z)) {
				Debug.Log("UP");
				if(layer == LowerLevelIndex) {
					game.ChangeLayer(+1, true);
				}
			} if(Input.GetKey(KeyCode.C)) {
				Debug.Log("DOWN");
				if(layer == LowerLevelIndex + 1) {
					game.ChangeLayer(-1, true);
				}
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if(other.gameObject.tag == "Player") {
			SpriteRenderer sr = HelpPopup.gameObject.GetComponent<SpriteRenderer>();
			sr.enabled = false;
			game.unsetAboveLadder();
		}
	}
}
