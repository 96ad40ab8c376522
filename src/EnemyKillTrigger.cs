using UnityEngine;

/// <summary>
/// Stomp collider; an enemy dies only when the player's contact is mostly vertical.
/// </summary>
public class EnemyKillTrigger : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter2D(Collision2D coll) {
	  if(coll.gameObject.tag =="Player") {
	    bool hitTop = false;
	    foreach(ContactPoint2D contact in coll.contacts) {
	      Debug.Log(contact.normal);
	      // A normal with |y| over 0.7 is within about 45 degrees of vertical; being absolute,
	      // hits from below count too.
	      if(Mathf.Abs(contact.normal.y) > 0.7) {
		hitTop = true; 
		break;
	      } 
	    }
	    if(hitTop) {
	      // The body shares this object's name minus its last five characters.
	      GameObject enemy = GameObject.Find(gameObject.name.Substring(0, gameObject.name.Length-5));
	      Destroy(gameObject); //Destroy collider
	      Destroy(enemy); //Destroy body
	    }
	  }
	}
}
