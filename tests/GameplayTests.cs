/*
 * Each test adds only the objects one script needs to LevelTest's fresh scene, sends Start and the
 * engine messages by hand, and then checks the Game model, component state and GameObject.Find.
 * Objects are named so that the pairs the assertions check line up, such as Wall with Wall_phys
 * and Gloves with Gloves_pick.
 */
using UnityEngine;
using Xunit;

using Assets.Scripts.Game;
using Assets.Scripts.Game.Items;

public class GameplayTests : LevelTest
{
	[Fact]
	public void AbilityGainGrantsRedAndTintsThePlayerButMatchesCase()
	{
		AbilityGain pickup = Create<AbilityGain>("Red");
		pickup.AbilityName = "Red";
		pickup.gameObject.SendMessage("Start");
		pickup.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);

		// Assert.Single returns the only element and IsType casts it, so one line checks both the
		// count and the type.
		ColorAbility ability = Assert.IsType<ColorAbility>(Assert.Single(game.Player.Abilities));
		Assert.Equal(4, ability.Color);
		Assert.Same(ability, game.Player.SelectedAbility);
		Color tint = player.GetComponent<SpriteRenderer>().color;
		// The tint is compared to three decimal places: (1, 0.3, 0.3) with color4 set to red by
		// LevelTest.
		Assert.Equal(1, tint.r, 3);
		Assert.Equal(0.3, tint.g, 3);
		Assert.Equal(0.3, tint.b, 3);

		// A lower-case name must not grant a second ability, so the match is case-sensitive.
		pickup.AbilityName = "red";
		pickup.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
		Assert.Single(game.Player.Abilities);
	}

	[Fact]
	public void FilterWallOpensOnlyForItsOwnColour()
	{
		FilterWall wall = Create<FilterWall>("Wall");
		wall.Color = 2;
		SpriteRenderer wallSprite = wall.gameObject.AddComponent<SpriteRenderer>();
		Collider2D wallCollider = Create<BoxCollider2D>("Wall_phys");
		wall.gameObject.SendMessage("Start");

		// No message reaches the wall after Start, so it has to react to the Player's ability
		// changes by itself; colour 4 leaves it solid.
		game.Player.GainAbility(new ColorAbility(4));
		Assert.True(wallCollider.enabled);
		Assert.Equal(1f, wallSprite.color.a);

		// The wall's own colour, 2, switches its separate collider off and drops the sprite's
		// alpha to 0.3.
		game.Player.GainAbility(new ColorAbility(2));
		Assert.False(wallCollider.enabled);
		Assert.Equal(0.3f, wallSprite.color.a);
	}

	[Fact]
	public void ItemPickupGivesGlovesAndRemovesItselfAndItsBody()
	{
		new GameObject("Gloves");
		ItemPickup pickup = Create<ItemPickup>("Gloves_pick");
		pickup.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
		object pickedUp = null;
		// Records the sender, which the later assertion expects to be the Gloves item itself.
		game.Player.PlayerPickedUpItem += (sender, e) => pickedUp = sender;
		pickup.gameObject.SendMessage("Start");
		pickup.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);

		Assert.IsType<Gloves>(Assert.Single(game.Player.Inventory));
		Assert.Same(game.Player.Inventory[0], pickedUp);
		Assert.Null(GameObject.Find("Gloves_pick"));
		Assert.Null(GameObject.Find("Gloves"));
	}

	[Fact]
	public void EnemyKillTriggerKillsOnlyOnAStompFromAbove()
	{
		new GameObject("Enemy");
		EnemyKillTrigger trigger = Create<EnemyKillTrigger>("Enemy_kill");

		// A side contact with normal (1, 0) must leave both the trigger and the enemy body in
		// place.
		trigger.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(player, new ContactPoint2D(new Vector2(1, 0))));
		Assert.NotNull(GameObject.Find("Enemy_kill"));
		Assert.NotNull(GameObject.Find("Enemy"));

		trigger.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(player, new ContactPoint2D(new Vector2(0, 1))));
		Assert.Null(GameObject.Find("Enemy_kill"));
		Assert.Null(GameObject.Find("Enemy"));
	}

	[Fact]
	public void HoleTriggerDropsOnlyThePlayerOneLayer()
	{
		HoleTrigger hole = Create<HoleTrigger>("Hole");
		hole.gameObject.SendMessage("Start");

		// A collider on an untagged object must not move the layer; only the Player's does.
		hole.gameObject.SendMessage("OnTriggerEnter2D", Create<BoxCollider2D>("Rock"));
		Assert.Equal(0, game.Layer);

		hole.gameObject.SendMessage("OnTriggerEnter2D", playerCollider);
		Assert.Equal(-1, game.Layer);
	}

	[Fact]
	public void LadderShowsItsPopupAndClimbsWithZAndCOnlyWhileThePlayerIsOnIt()
	{
		Ladder ladder = Create<Ladder>("Ladder");
		SpriteRenderer popup = Create<SpriteRenderer>("HelpPopup");
		popup.enabled = false;
		ladder.HelpPopup = popup.transform;
		GameObject zone = ladder.gameObject;
		zone.SendMessage("Start");
		zone.SendMessage("Update");

		zone.SendMessage("OnTriggerEnter2D", playerCollider);
		Assert.True(popup.enabled);

		Input.HoldKey(KeyCode.Z);
		zone.SendMessage("OnTriggerStay2D", playerCollider);
		Input.ReleaseKey(KeyCode.Z);
		Assert.Equal(1, game.Layer);

		Input.HoldKey(KeyCode.C);
		zone.SendMessage("OnTriggerStay2D", playerCollider);
		Input.ReleaseKey(KeyCode.C);
		Assert.Equal(0, game.Layer);

		zone.SendMessage("OnTriggerExit2D", playerCollider);
		Assert.False(popup.enabled);
		// Game.ChangeLayer ignores ladder moves once unsetAboveLadder has run, so the layer stays
		// at 0.
		game.ChangeLayer(1, true);
		Assert.Equal(0, game.Layer);
	}
}
