/*
 * Empty base type for objects kept in the player's inventory.
 */
namespace Assets.Scripts.Game
{
	public class Item
	{
		public Item ()
		{
		}
	}
}
