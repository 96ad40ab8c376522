/*
 * Turns an object into a pickable pair of gloves. Start finds the GameManager and logs a warning
 * if this object has no collider or a collider that is not a trigger. When a Player-tagged
 * collider enters, a new Gloves is added to the inventory and both this object and its body object
 * are destroyed.
 */
using UnityEngine;

using Assets.Scripts.Game.Items;

public class ItemPickup : MonoBehaviour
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

    Collider2D gloveCollider = gameObject.GetComponent<Collider2D>();
    if(gloveCollider == null) {
      Debug.Log("No collider on pickable item!");
    }
    else if(!gloveCollider.isTrigger) {
      Debug.Log("Collider on pickable item is not a trigger!");
    }
  }
	
  // Update is called once per frame
  void Update ()
  {

  }

  void OnTriggerEnter2D(Collider2D other)
  {
    if(other.gameObject.tag == "Player") {
      // A new Gloves is created each time, so PickupItem's Contains check never blocks it.
      gameManager.Game.Player.PickupItem(new Gloves());
      
      // The body is found by dropping the last five characters of this object's name. For example,
      // "Gloves_trig" yields "Gloves". A name shorter than five characters makes Substring throw.
      GameObject body = GameObject.Find(gameObject.name.Substring(0, gameObject.name.Length-5));
      Destroy(gameObject); //Destroy collider
      Destroy(body); //Destroy body
    }    
  }
}
