namespace Assets.Scripts.Game
{
	/// <summary>
	/// Holds the one Player and the layer it is on; ladder moves happen only while the player is at a
	/// ladder, forced moves always.
	/// </summary>
	public class Game
	{
		private Player _player = new Player();
		private int _layer;
		private bool _aboveLadder;

		public Player Player {
			get {
				return _player;
			}
		}

		public int Layer {
			get {
				return _layer;
			}
		}

		public void Start()
		{
			_layer = 0;
			_aboveLadder = false;
		}

		public void ChangeLayer(int change, bool byLadder)
		{
			if(byLadder && !_aboveLadder) {
				return;
			}
			_layer += change;
		}

		public void setAboveLadder(int lowerLevelIndex)
		{
			_aboveLadder = true;
		}

		public void unsetAboveLadder()
		{
			_aboveLadder = false;
		}
	}
}
