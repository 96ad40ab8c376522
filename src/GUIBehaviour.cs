/*
 * Finds the GameManager the same way the other scripts do, and attaches handlers to the player's
 * item-pickup and ability-gain events. Both handlers have empty bodies.
 */
using System;
using UnityEngine;

public class GUIBehaviour : MonoBehaviour
{
	private GameManager gameManager;

	// Use this for initialization
	void Start ()
	{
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

	  // These subscriptions run after the lookup, so they attach to the Player held by
	  // GameManager.Game.
	  gameManager.Game.Player.PlayerPickedUpItem += Player_PlayerPickedUpItem;
	  gameManager.Game.Player.PlayerGotAbility += Player_PlayerGotAbility;
	}

	void Player_PlayerGotAbility (object sender, EventArgs e)
	{
	}

	void Player_PlayerPickedUpItem (object sender, EventArgs e)
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
