/*
 * Makes a wall passable once the player holds a ColorAbility whose index equals this wall's Color.
 * Start finds the GameManager and subscribes to PlayerGotAbility. Each time the player gains an
 * ability, the handler scans every ability it holds. On a match it disables the collider on a
 * separate object named after this one plus "_phys", and fades this sprite to 30% alpha.
 */
using System;
using UnityEngine;

using Assets.Scripts.Game;

public class FilterWall : MonoBehaviour
{
	public int Color;
	private GameManager gameManager;
	private GameObject physobj;

	// Use this for initialization
	void Start ()
	{
		GameObject gameManagerObject = GameObject.FindGameObjectWithTag ("GameManager");
		if (gameManagerObject == null) {
			Debug.Log ("Could not find GameManagerObject object byt tagName GameManager");
		}
		if (gameManagerObject != null) {
			gameManager = gameManagerObject.GetComponent ("GameManager") as GameManager;
		}
		if (gameManager == null) {
			Debug.Log ("Could not find GameManager Script");
		}
		gameManager.Game.Player.PlayerGotAbility += Player_PlayerGotAbility;
	}

	void Player_PlayerGotAbility (object sender, EventArgs e)
	{
		// The sender is the Player that raised the event. The whole list is checked again, not
		// just the newest ability.
		Player player = sender as Player;
		foreach(Ability ability in player.Abilities) {
			if(ability is ColorAbility) {
				ColorAbility pAb = ability as ColorAbility;
				if(pAb.Color == Color) {
					DisableCollision();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reverses DisableCollision: it turns the collider back on and makes the sprite fully opaque.
	/// </summary>
	void EnableCollision() {
		// The "_phys" object is found by name once and cached in physobj. If no such object
		// exists, the call changes nothing.
		if(physobj == null) {
			physobj = GameObject.Find(name + "_phys");
			if(physobj == null) {
				return;
			}
		}
		var coll = physobj.GetComponent<Collider2D>();
		coll.enabled = true;
		var sprite = gameObject.GetComponent<SpriteRenderer>();
		var spriteColor = sprite.color;
		spriteColor.a = 1f;
		sprite.color = spriteColor;
	}

	void DisableCollision() {
		if(physobj == null) {
			physobj = GameObject.Find(name + "_phys");
			if(physobj == null) {
				return;
			}
		}
		var coll = physobj.GetComponent<Collider2D>();
		coll.enabled = false;
		var sprite = gameObject.GetComponent<SpriteRenderer> ();
		var spriteColor = sprite.color;
		spriteColor.a = 0.3f;
		sprite.color = spriteColor;
	}
}
