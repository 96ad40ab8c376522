/*
 * Holds the player's inventory, gained abilities and currently selected ability, and raises an
 * event whenever the inventory or the ability list grows. PickupItem adds an item only if that
 * instance is not already held, and raises PlayerPickedUpItem with the item as sender. GainAbility
 * appends the ability, selects it and tints the Player-tagged sprite. It then raises
 * PlayerGotAbility with this Player as sender, and FilterWall reads Abilities from that sender.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using Assets.Scripts.Game.Items;

namespace Assets.Scripts.Game
{	
	public class Player
	{
		private List<Item> _inventory = new List<Item>();
		private List<Ability> _abilities = new List<Ability>();
		private Ability _selectedAbility;

		public List<Item> Inventory {
			get {
				return _inventory;
			}
		}

		public List<Ability> Abilities {
			get {
				return _abilities;
			}
		}

		public Ability SelectedAbility {
		  get {
		    return _selectedAbility;
		  }
		  set {
		    _selectedAbility = value;
		  }
		}

		public event EventHandler PlayerPickedUpItem;

		public event EventHandler PlayerGotAbility;

		public void PickupItem(Gloves gloves) {
		  // Gloves and Item do not override Equals, so Contains compares references and each new
		  // Gloves instance is added.
		  if(!Inventory.Contains(gloves)) {
		    Inventory.Add(gloves);
		    if(PlayerPickedUpItem != null) {
		      PlayerPickedUpItem(gloves, new EventArgs());
		    }
		  }
		}

	        public void GainAbility(Ability ability) 
                {
		    // There is no duplicate check, so gaining the same color twice adds two entries.
		    _abilities.Add(ability);
		    SelectedAbility = ability;
		    if(ability is ColorAbility) {
			ColorAbility cAbility = ability as ColorAbility;
			GameManager gManager =  GameObject.FindGameObjectWithTag("GameManager").GetComponent("GameManager") as GameManager;
			if(gManager==null) {
				Debug.Log("Could not find game!! ");
			}
			// An index outside 0..4 matches no branch, so the tint target stays white.
			Color color = Color.white;
			if(cAbility.Color==0) {
			  color = gManager.color0;
			}
			if(cAbility.Color==1) {
			  color = gManager.color1;
			}
			if(cAbility.Color==2) {
			  color = gManager.color2;
			}
			if(cAbility.Color==3) {
			  color = gManager.color3;
			}
			if(cAbility.Color==4) {
			  color = gManager.color4;
			}
			
			SpriteRenderer playerRenderer = GameObject.FindGameObjectWithTag("Player").GetComponent<SpriteRenderer>();
			// Lerp at 0.7 moves 70% of the way toward the ability color. For example, white
			// blended with pure red (1,0,0) gives (1,0.3,0.3).
			playerRenderer.color = Color.Lerp(Color.white, color, 0.7f);
		    }
		    else {
			// Any ability that is not a ColorAbility resets the sprite to plain white.
			SpriteRenderer playerRenderer = GameObject.FindGameObjectWithTag("Player").GetComponent<SpriteRenderer>();
			playerRenderer.color = Color.white;
		    }

		    if(PlayerGotAbility != null) {
		      PlayerGotAbility(this, new EventArgs());
		    }
		}
	}
}
