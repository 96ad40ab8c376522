/*
 * Title-screen play button with the same up, over and down sprites and 0.8-second reset as the
 * exit button. A left click disables the Camera component on this object's parent, so the button
 * has to sit under an object that has a Camera.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(SpriteRenderer))]
public class TitleScreenPlay : MonoBehaviour
{
  private Sprite up; // Sprite set when not being interacted with
  private Sprite down; //Sprite set when being clicked.
  private Sprite over; //Sprite set when moused over.

  private bool wasPressed;
  private double timePressed;
	// Use this for initialization
	void Start ()
	{
	  up = (Resources.Load("Sprites/TitleScreen/play_button_up", typeof(Sprite))) as Sprite;
	  down = (Resources.Load("Sprites/TitleScreen/play_button_down", typeof(Sprite))) as Sprite;
	  over = (Resources.Load("Sprites/TitleScreen/play_button_over", typeof(Sprite))) as Sprite;
	}
	
	// Update is called once per frame
	void Update ()
	{
	  if(wasPressed) {
	    timePressed += Time.deltaTime;
	    // Time.deltaTime adds up frame by frame. At 60 fps, about 49 frames pass before the total
	    // exceeds 0.8.
	    if(timePressed > 0.8) {
	      (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = up;
	      wasPressed = false;
	      timePressed = 0;
	    }
	  }
	}
	
	void OnMouseDown(){
	 
	  if( Input.GetMouseButtonDown(0) ) {
	    Debug.Log("We are hitting the start game button");
	    (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = down;
	    // Disabling the parent's Camera is how a click leaves the title view. If there is no
	    // parent, or the parent has no Camera, the access below throws.
	    wasPressed = true;
	    
	    (transform.parent.GetComponent("Camera") as Camera).enabled=false;
	  }
	}
	
	void OnMouseUp(){
	  if( Input.GetMouseButtonUp(0) ) {
	  }
	}

	/// <summary>
	/// Hovering shows the over sprite and leaving shows the up sprite. Leaving during a press also
	/// replaces the down sprite before the timer ends.
	/// </summary>
	void OnMouseEnter(){
	  (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = over;
	}
	
	void OnMouseExit(){
	  (GetComponent("SpriteRenderer") as SpriteRenderer).sprite = up;
	}
}
