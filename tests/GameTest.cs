using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state (GlobalVars.Turn, the engine's frame state): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example host in a scene and passes it typed commands, as its standard input would.
public abstract class GameTest
{
	protected GameTest(int scene)
	{
		GlobalVars.Turn = 1;
		Host.Start();
		if (scene != 0)
			Engine.LoadLevel(scene);
		if (scene == 2)
			Do("wait 1");
	}

	// What the host printed while it ran the commands.
	protected static string Do(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
			Host.Run(command);
		return output.ToString();
	}

	protected static int Count(string text, string part) { return text.Split(part).Length - 1; }

	protected static Vector3 Position(string name) { return GameObject.Find(name).transform.position; }

	protected static string Texture(string name) { return GameObject.Find(name).renderer.material.mainTexture.name; }

	protected static CardPoints Points { get { return GameObject.Find("Game").GetComponent<CardPoints>(); } }

	// Puts a card into a hand slot (1-5), or "E" for the opponent's card.
	protected static void Deal(string slot, int card)
	{
		typeof(CardPoints).GetField("VarCard" + slot, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Points, card);
	}

	// Plays the card in slot 1 by dragging it above the line.
	protected static string Play(int card)
	{
		Deal("1", card);
		return Do("wait 1", "drag Card1 80 400");
	}

	// The player's turn passes; the opponent's draw is replaced by this card before it is played.
	protected static string Opponent(int card)
	{
		Do("click 745 255", "wait 1");
		Assert.Equal(0, GlobalVars.Turn);
		Deal("E", card);
		return Do("wait 60");
	}
}
