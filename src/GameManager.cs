/*
 * Runs the level flow: Awake creates the one player, then each level entry builds a fresh grid
 * from a text map in s_levels and puts that same player on the map's 'p' cell. It also sums the
 * score and logs the win.
 */
using ZenmeRen;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager Instance;

	private static readonly string[][] s_levels =
	{
		new[] { "p.c.", "#..u" },
		new[] { "d.p", "#.g" }
	};

	public GridController m_currentLevel;

	public int m_levelIndex;

	public int m_score;

	private PlayerController m_player;

	private void Awake()
	{
		Instance = this;
		m_player = new GameObject().AddComponent<PlayerController>();
		EnterLevel(0);
	}

	/// <summary>
	/// index must be 0 or 1, a row of s_levels; nothing here wraps or clamps it.
	/// </summary>
	private void EnterLevel(int index)
	{
		m_levelIndex = index;
		m_currentLevel = new GameObject().AddComponent<GridController>();
		m_currentLevel.Build(s_levels[index]);
		m_player.Init(gridLayer.OBJECTS);
		m_player.m_position = m_currentLevel.m_start;
		m_currentLevel.SetObjectAt(m_player.m_position.x, m_player.m_position.y, m_player.gameObject, gridLayer.OBJECTS);
		m_player.UpdatePosition();
		Debug.Log("Level " + (index + 1));
	}

	public void AddScore(int value)
	{
		m_score += value;
	}

	public void ChangeLevel(bool goToNext)
	{
		m_currentLevel.gameObject.SetActive(value: false);
		EnterLevel(m_levelIndex + (goToNext ? 1 : -1));
	}

	public void Win(GoalController goal)
	{
		Debug.Log("You win with a score of " + m_score);
	}
}
