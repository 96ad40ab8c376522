using UnityEngine;

using Assets.Scripts.Game;

public class GameManager : MonoBehaviour {
  /// <summary>
  /// Tints indexed by ColorAbility.Color, 0 to 4, read by Player.GainAbility.
  /// </summary>
  public Color color0;
  public Color color1;
  public Color color2;
  public Color color3;
  public Color color4;

  /// <summary>
  /// Created with the component, so other scripts may read Game before Start runs.
  /// </summary>
  private Game _game = new Game();

  public Game Game
  {
    get
  {
    return _game;
    }
  }
	// Use this for initialization
  void Start () {
    Game.Start();
  }
	
	// Update is called once per frame
	void Update () {
	
	}
}
