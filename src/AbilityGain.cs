/*
 * Grants the player a color ability when a Player-tagged collider enters this object's trigger.
 * Start finds the GameManager component on the object tagged GameManager and logs when either
 * lookup fails. The trigger handler maps AbilityName to a color index and passes a new
 * ColorAbility to the game's Player.
 */
using UnityEngine;

public class AbilityGain : MonoBehaviour
{
  private GameManager gameManager;
  public string AbilityName;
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
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter2D(Collider2D other)
	{

	  if(other.gameObject.tag == "Player") {
	    // Purple, Blue, Green, Yellow and Red map to indices 0 through 4, and any other name
	    // grants nothing. Player.GainAbility later uses the index to pick GameManager.color0 to
	    // color4.
	    if(AbilityName == "Purple") {
	      gameManager.Game.Player.GainAbility(new Assets.Scripts.Game.ColorAbility(0));
	    }
	    else if(AbilityName == "Blue") {
	      gameManager.Game.Player.GainAbility(new Assets.Scripts.Game.ColorAbility(1));
	    }
            else if(AbilityName == "Green") {
	      gameManager.Game.Player.GainAbility(new Assets.Scripts.Game.ColorAbility(2));
	    }
            else if(AbilityName == "Yellow") {
	      gameManager.Game.Player.GainAbility(new Assets.Scripts.Game.ColorAbility(3));
	    }
            else if(AbilityName == "Red") {
	      gameManager.Game.Player.GainAbility(new Assets.Scripts.Game.ColorAbility(4));

	    }
	  }
	}
}
