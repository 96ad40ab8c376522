/*
 * Moves the player one layer down when a Player-tagged collider enters this trigger, using the
 * GameManager found by tag in Start.
 */
using UnityEngine;

public class HoleTrigger : MonoBehaviour {

	private GameManager gameManager;
	
	// Use this for initialization
	void Start () {
		GameObject gameManagerObject = GameObject.FindGameObjectWithTag("GameManager");
		if(gameManagerObject == null) {
			Debug.Log("Could not find GameManagerObject object byt tagName GameManager");
		}
		if(gameManagerObject != null) {
			gameManager = gameManagerObject.GetComponent("GameManager") as GameManager;
		}
		if(gameManager == null) {
			Debug.Log("Could not find GameManager Script");
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		Debug.Log ("Trigger!!!");
		if(other.gameObject.tag == "Player") {
		  // The change is -1 with the flag false, whereas Ladder's key-driven climbs pass true.
		  gameManager.Game.ChangeLayer(-1, false);
		}
	}
}
