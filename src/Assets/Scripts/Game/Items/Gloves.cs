/*
 * Item subclass that ItemPickup adds to the inventory; it holds no data.
 */
namespace Assets.Scripts.Game.Items
{
	public class Gloves : Item
	{
		public Gloves ()
		{
		}
	}
}
