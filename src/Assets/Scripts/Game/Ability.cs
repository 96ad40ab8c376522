/*
 * Empty base type for everything the player can gain through GainAbility.
 */
namespace Assets.Scripts.Game
{
	public class Ability
	{
		public Ability ()
		{
		}
	}
}
