// Stand-in for Unity's player of a built game: it loads the scene and plays typed keys.
using System;
using UnityEngine;

public static class Player
{
	public static void LoadScene()
	{
		Engine.s_objects.Clear();
		new GameObject().AddComponent<Camera>();
		new GameObject().AddComponent<GameManager>();
	}

	private static void Main()
	{
		LoadScene();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			KeyCode key = line.Trim() switch
			{
				"w" => KeyCode.W,
				"a" => KeyCode.A,
				"s" => KeyCode.S,
				"d" => KeyCode.D,
				"space" => KeyCode.Space,
				_ => KeyCode.None
			};
			for (int frame = 0; frame < 60; frame++)
			{
				Engine.Frame(1f / 60f, frame == 0 ? key : KeyCode.None);
			}
			Vector2 cell = PlayerController.Instance.m_position;
			Console.WriteLine($"Cell ({cell.x}, {cell.y}), score {GameManager.Instance.m_score}");
		}
	}
}
