/*
 * An ability holding a color index that Player and FilterWall compare against.
 */
namespace Assets.Scripts.Game
{
	public class ColorAbility : Ability
	{
		private int _color;
		public ColorAbility (int color)
		{
			_color = color;
		}

		public int Color {
			get {
				return _color;
			}
		}
	}
}
