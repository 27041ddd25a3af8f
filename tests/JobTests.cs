/*
 * Plays each scene through the host's typed commands and checks what the engine printed, objects'
 * positions and textures, and the shared counters. A menu counts as shown once its z moves from
 * the hidden 1.5 to -1.5, in front of the background.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	public MainMenuTests() : base(0) { }

	[Fact]
	public void PanelsButtonsAndLinks()
	{
		Do("click btnRules");
		Assert.Equal(-1.5f, Position("RulesMenu").z);
		Assert.Contains("btnBack2 at", Do("look"));
		Do("click btnBack2", "click btnAuthors");
		Assert.Equal(1.5f, Position("RulesMenu").z);
		Assert.Equal(-1.5f, Position("AuthorsMenu").z);
		Do("click btnBack");
		Assert.Equal(1.5f, Position("AuthorsMenu").z);
		// Each of the three small buttons logs one link line, so the count must be exactly three.
		Assert.Equal(3, Count(Do("click btnVK1", "click btnVK2", "click btnVK3"), "[url] http://community.example/studio"));
		// A click on empty screen must print nothing, not even a scene change.
		Assert.Equal("", Do("click 20 460"));
		Assert.Contains("[scene] 3 loaded", Do("click btnCards"));
		// Start rebuilds the main menu and clears Engine.quit, so each button below gets a fresh
		// scene.
		Host.Start();
		Assert.Contains("[scene] 1 loaded", Do("click btnNewGame"));
		Host.Start();
		Assert.Contains("[quit]", Do("click btnExit"));
		Assert.True(Engine.quit);
	}
}

public class LoadingTests : GameTest
{
	public LoadingTests() : base(0) { }

	[Fact]
	public void ShowsTheAdAndProgressThenTheBattle()
	{
		string shown = Do("click btnNewGame", "wait 20", "look");
		Assert.Contains("[ad] would show an ad", shown);
		Assert.Contains("label Загрузка: 10", shown);
		Assert.Contains("texture texture_loading", shown);
		// Far past loadSeconds the load holds at 0.9 and the battle waits for a key, which the
		// next line sends.
		string full = Do("wait 190", "look");
		Assert.DoesNotContain("[scene] 2 loaded", full);
		Assert.Contains("label Нажмите на любую клавишу", full);
		Assert.Contains("[scene] 2 loaded", Do("key Menu"));
		Assert.NotNull(GameObject.Find("Game"));
	}
}

public class BattleTests : GameTest
{
	public BattleTests() : base(2) { }

	[Fact]
	public void PlayingACardAndTheOpponentsReply()
	{
		// Card 0 costs 10 recruits, so with 9 it turns red, and the drag spends nothing and keeps
		// the turn.
		Deal("2", 0);
		Points.RekrutPlayer = 9;
		Do("wait 1", "drag Card2 240 400");
		Assert.Equal(Color.red, GameObject.Find("Card2").renderer.material.color);
		Assert.Equal(9, Points.RekrutPlayer);
		Assert.Equal(1, GlobalVars.Turn);

		Assert.Contains("[sound] Building", Play(21));
		Assert.Equal(new[] { 15, 17, 12 }, new[] { Points.WallPlayer, Points.TowerPlayer, Points.StonesPlayer });
		Assert.Equal("card21", Texture("CardP"));
		Assert.Equal(-0.3f, Position("CardP").z);
		// After a play the hand card returns to its slot, and a clone of that slot's effect prefab
		// appears there.
		Assert.Equal(Position("card_point1"), Position("Card1"));
		Assert.Equal(Position("card_point1"), Position("EffectCard1(Clone)"));
		Assert.Equal(0, GlobalVars.Turn);

		Assert.Contains("[sound] Demage", Opponent(4));
		Assert.Equal(1, GlobalVars.Turn);
		Assert.Equal(-0.2f, Position("CardE").z);
		Assert.Equal(new[] { 13, 13, 13, 16 }, new[] { Points.TowerPlayer, Points.StonesPlayer, Points.RekrutEnemy, Points.StonesEnemy });
		string look = Do("look");
		Assert.Contains("CardE at 458,365 texture card4", look);
		Assert.Contains("label Ваш ход", look);
		Assert.Contains("label БАШНЯ 13", look);
		Do("wait 15");
		Assert.Null(GameObject.Find("EffectCard1(Clone)"));
	}

	[Fact]
	public void SkipRightAndMiddleButtons()
	{
		// This screen point passes the turn, and the right button alone brings it back to 1.
		Do("click 745 255");
		Assert.Equal(2, GlobalVars.Turn);
		Do("right");
		Assert.Equal(1, GlobalVars.Turn);
		Do("middle");
		Assert.Equal(20, Points.TowerPlayer);
		Do("wait 1");
		// After one frame the tower's points set its y: 20 points give -1.1 + 0.4 = -0.7.
		Assert.Equal(-1.1f + 20 / 50f, Position("TowerP").y, 4);
	}

	[Fact]
	public void VictoryMenu()
	{
		Points.TowerEnemy = 0;
		string end = Do("wait 3");
		Assert.Equal(1, Count(end, "[sound] VictorySound"));
		Assert.Contains("[music] Music stops", end);
		Assert.Equal(-1.5f, Position("VictoryMenu").z);
		Assert.DoesNotContain("label", Do("look"));
		Assert.DoesNotContain("button", Do("look"));
		Assert.Contains("[scene] 1 loaded", Do("click VictoryMenu/btnRestart"));
	}

	[Fact]
	public void DefeatMenu()
	{
		Points.TowerPlayer = 0;
		string end = Do("wait 3");
		Assert.Contains("[sound] DefeatSound", end);
		Assert.Contains("[music] Music stops", end);
		Assert.Equal(-1.5f, Position("DefeatMenu").z);
		// Only the outcome's menu is shown; the victory menu stays hidden at 1.5.
		Assert.Equal(1.5f, Position("VictoryMenu").z);
		Assert.Contains("[scene] 0 loaded", Do("click DefeatMenu/btnMenu"));
	}

	[Fact]
	public void ExitMenu()
	{
		// btnNo on a hidden exit menu must do nothing and print nothing.
		Assert.Equal("", Do("click ExitMenu/btnNo"));
		Do("key Escape");
		Assert.Equal(-1.5f, Position("ExitMenu").z);
		Assert.DoesNotContain("label", Do("look"));
		Do("click ExitMenu/btnNo");
		Assert.Equal(1.5f, Position("ExitMenu").z);
		Assert.Contains("label", Do("look"));
		Assert.Contains("[scene] 0 loaded", Do("key Menu", "click ExitMenu/btnYes"));
	}
}

public class GalleryTests : GameTest
{
	public GalleryTests() : base(3) { }

	[Fact]
	public void ScrollsWithinItsLimits()
	{
		// Ten frames held on up play the click sound once and move the plane one unit, from -26.5
		// to -25.5.
		Assert.Equal("[sound] Click\n", Do("hold up 10"));
		Assert.Equal(-25.5f, Position("PlaneCard").y, 3);
		// Holding down far longer stops near the start at -26.5, and 600 frames up stop near 27.
		Do("hold down 30");
		Assert.InRange(Position("PlaneCard").y, -26.61f, -26.4f);
		Do("hold up 600");
		Assert.InRange(Position("PlaneCard").y, 26.99f, 27.11f);
		Assert.Contains("[scene] 0 loaded", Do("key Escape"));
	}
}
