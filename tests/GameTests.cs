/*
 * Drives the game through the stub engine: each test reloads the scene with Player.LoadScene, and
 * Play runs one Engine.Frame of 0.25 s per key with Console redirected, so Debug.Log and vibration
 * lines can be searched. Positions are grid cells of the two maps in GameManager.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	private static string Play(params KeyCode[] keys)
	{
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		foreach (KeyCode key in keys)
		{
			Engine.Frame(0.25f, key);
		}
		return log.ToString();
	}

	[Fact]
	public void PlayerStepsOntoFloorButNotIntoWallsOrOffTheGrid()
	{
		Player.LoadScene();
		// S would enter the wall at (0,1) and W would leave the grid, so the player is expected to
		// stay at (0,0).
		Play(KeyCode.S, KeyCode.W);
		Assert.Equal(new Vector2(0f, 0f), PlayerController.Instance.m_position);
		Play(KeyCode.D);
		Assert.Equal(new Vector2(1f, 0f), PlayerController.Instance.m_position);
	}

	[Fact]
	public void PlayerGlidesOntoTheCellAtTheWorldOrigin()
	{
		Player.LoadScene();
		Play(KeyCode.None, KeyCode.D);
		Assert.True(PlayerController.Instance.transform.position == new Vector3(0f, 0f, 0f));
	}

	[Fact]
	public void CollectingAddsToTheScoreVibratesAndClearsTheCell()
	{
		Player.LoadScene();
		string log = Play(KeyCode.D, KeyCode.D, KeyCode.D);
		Assert.Equal(1, GameManager.Instance.m_score);
		Assert.Contains("vibrates", log);
		Assert.Equal(new Vector2(2f, 0f), PlayerController.Instance.m_position);
	}

	[Fact]
	public void ExitUpEntersTheNextLevelAndExitDownThePreviousOne()
	{
		Player.LoadScene();
		// The route (1,0), (1,1), (2,1) reaches the 'u' exit at (3,1), and level 1 places the
		// player on its 'p' at (2,0).
		Play(KeyCode.D, KeyCode.S, KeyCode.D, KeyCode.D);
		Assert.Equal(1, GameManager.Instance.m_levelIndex);
		Assert.Equal(new Vector2(2f, 0f), PlayerController.Instance.m_position);
		Play(KeyCode.A, KeyCode.A);
		Assert.Equal(0, GameManager.Instance.m_levelIndex);
		Assert.Equal(new Vector2(0f, 0f), PlayerController.Instance.m_position);
	}

	[Fact]
	public void GoalReportsTheWin()
	{
		Player.LoadScene();
		string log = Play(KeyCode.D, KeyCode.S, KeyCode.D, KeyCode.D, KeyCode.S);
		Assert.Contains("win", log);
		Assert.Equal(new Vector2(2f, 1f), PlayerController.Instance.m_position);
	}

	[Fact]
	public void SonarPulseGrowsAndIsDestroyedAfterItsDuration()
	{
		Player.LoadScene();
		Play(KeyCode.Space);
		GameObject pulse = Engine.s_objects[^1];
		// Four more quarter-second frames, one second in all after the Space frame.
		Play(KeyCode.None, KeyCode.None, KeyCode.None, KeyCode.None);
		Assert.Equal(7.5f, pulse.transform.localScale.x, 3);
		Play(KeyCode.None);
		Assert.False(pulse);
	}
}
