/*
 * Title-screen exit button that switches between up, over and down sprites loaded from Resources
 * in Start, and quits the application on a left click. A click shows the down sprite and starts a
 * timer that Update advances. Once the timer passes 0.8 seconds, the button returns to the up
 * sprite.
 */
using UnityEngine;

/// <summary>
/// Both components are required: the collider receives the mouse events and every sprite change
/// goes through the SpriteRenderer.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(SpriteRenderer))]

public class TitleScreenExit : MonoBehaviour
{
  private Sprite up; // Sprite set when not being interacted with
  private Sprite down; //Sprite set when being clicked.
  private Sprite over; //Sprite set when moused over.

  private bool wasPressed;
  private double timePressed;
	// Use this for initialization
	void Start ()
	{
	  up = (Resources.Load("Sprites/TitleScreen/exit_button_up", typeof(Sprite))) as Sprite;
	  down = (Resources.Load("Sprites/TitleScreen/exit_button_down", typeof(Sprite))) as Sprite;
	  over = (Resources.Load("Sprites/TitleScreen/exit_button_over", typeof(Sprite))) as Sprite;
	}
	
	// Update is called once per frame
	void Update ()
	{
	  if(wasPressed) {
	    timePressed += Time.deltaTime;
	    if(timePressed > 0.8) {
	      (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = up;
	      wasPressed = false;
	      timePressed = 0;
	    }
	  }
	}

	void OnMouseEnter(){
	  (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = over;
	}
	
	void OnMouseExit(){
	  (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = up;
	}
	
	void OnMouseDown(){
	 
	  // Acts only when the left button went down in this frame.
	  if( Input.GetMouseButtonDown(0) ) {
	    Debug.Log("We are hitting the start game button");
	    (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = down;
	    wasPressed = true;
	    // Quit is called in the same handler, so the timed reset is only seen where the
	    // application keeps running, such as in the editor.
	    Application.Quit();
	  }
	}
	
	void OnMouseUp(){
	  if( Input.GetMouseButtonUp(0) ) {
	  }
	}
}
