/*
 * Checks the battle's card rules by dealing chosen cards into hand slots, setting the shared
 * counters directly and reading them back after a play or the opponent's reply.
 */
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
	public RuleTests() : base(2) { }

	// Cards 0-9 cost recruits, 10-19 crystals, 20-29 stones.
	private static readonly int[] costs = { 10, 4, 3, 4, 3, 3, 4, 0, 0, 5, 10, 5, 7, 3, 4, 6, 3, 4, 0, 8, 0, 3, 6, 10, 10, 8, 5, 5, 3, 10 };

	[Fact]
	public void ACardIsRedBelowItsCost()
	{
		// Each card is tried at its cost and one below, and the other two resources are set to 20
		// so that only the card's own resource decides. A cost of 0 tries only 0.
		for (int card = 0; card < 30; card++)
			for (int have = costs[card]; have >= costs[card] - 1 && have >= 0; have--)
			{
				Deal("3", card);
				Points.RekrutPlayer = card < 10 ? have : 20;
				Points.CrystalPlayer = card >= 10 && card < 20 ? have : 20;
				Points.StonesPlayer = card >= 20 ? have : 20;
				Do("wait 2");
				Assert.True(have < costs[card] == GameObject.Find("Card3").renderer.material.color.Equals(Color.red), "card " + card + " with " + have);
			}
	}

	[Fact]
	public void DamageSpillsOverTheWallOntoTheTower()
	{
		// Card 3 against a wall of 5 empties the wall, and the rest of its damage falls on the
		// tower.
		Points.WallEnemy = 5;
		Play(3);
		Assert.Equal(new[] { 0, 12 }, new[] { Points.WallEnemy, Points.TowerEnemy });
		Points.WallPlayer = 12;
		Opponent(3);
		Assert.Equal(new[] { 4, 15 }, new[] { Points.WallPlayer, Points.TowerPlayer });
	}

	[Fact]
	public void CountersStopAtTheirFloors()
	{
		Points.WallEnemy = 3;
		Play(6);
		Assert.Equal(0, Points.WallEnemy);
		Opponent(8);
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, new[] { Points.ShahtaPlayer, Points.MagicPlayer, Points.LagerPlayer, Points.ShahtaEnemy, Points.MagicEnemy, Points.LagerEnemy });
		Points.RekrutEnemy = 2;
		Play(12);
		Assert.Equal(0, Points.RekrutEnemy);
	}

	[Fact]
	public void TheGameEndsAtATowerOfHundredOrNone()
	{
		Points.TowerPlayer = 94;
		Assert.DoesNotContain("VICTORY", Do("middle", "wait 1"));
		// Only the second middle click takes the tower from 94 to victory, and after the end a
		// turn of 2 is never played out.
		Assert.Contains("[print] VICTORY!", Do("middle", "wait 1"));
		GlobalVars.Turn = 2;
		Do("wait 60");
		Assert.Equal(2, GlobalVars.Turn);

		GlobalVars.Turn = 1;
		Engine.LoadLevel(2);
		Do("wait 1");
		// A tower of 99 is not yet an enemy win, but 100 is.
		Points.TowerEnemy = 99;
		Points.TowerPlayer = 1;
		Assert.DoesNotContain("Defeat", Do("wait 1"));
		Points.TowerEnemy = 100;
		Assert.Contains("[print] Defeat!", Do("wait 1"));
	}

	[Fact]
	public void TheTurnPassesBackAndForth()
	{
		Play(19);
		Assert.Equal(1, GlobalVars.Turn);
		Points.ShahtaPlayer = 3;
		int stones = Points.StonesPlayer;
		// With no enemy resources, only the cost-0 cards 7, 8, 18 and 20 can be played.
		Points.RekrutEnemy = Points.CrystalEnemy = Points.StonesEnemy = 0;
		Do("click 745 255", "wait 48");
		Assert.Equal(1f, Position("CardE").z);
		Do("wait 150");
		Assert.Contains(Texture("CardE"), new[] { "card7", "card8", "card18", "card20" });
		Assert.Equal(1, GlobalVars.Turn);
		Assert.InRange(Points.StonesPlayer, stones + 2, stones + 3);
	}
}
