/*
 * Player piece on the grid: each frame it turns a key press into a playerAction and, if one is
 * pending, runs GameTick. GameTick either spawns a sonar pulse at the player's world position or
 * tries a one-cell step through the inherited Move and UpdatePosition, then clears the action, so
 * one press gives one tick.
 */
using ZenmeRen;
using UnityEngine;

public class PlayerController : GridObject
{
	public static PlayerController Instance;

	// In the order of playerAction, from MOVE_UP on.
	private static readonly KeyCode[] s_keys = { KeyCode.W, KeyCode.S, KeyCode.A, KeyCode.D, KeyCode.Space };

	public playerAction m_playerAction;

	private void Awake()
	{
		Instance = this;
		m_type = objectType.PLAYER;
	}

	protected override void Update()
	{
		for (int i = 0; i < s_keys.Length; i++)
		{
			if (Input.GetKeyDown(s_keys[i]))
			{
				// A, at index 2, gives action 3, MOVE_LEFT; if several keys are down in one frame,
				// the last one in s_keys wins.
				m_playerAction = (playerAction)(i + 1);
			}
		}
		if (m_playerAction != playerAction.DO_NOTHING)
		{
			GameTick();
		}
		base.Update();
	}

	public override void GameTick()
	{
		if (m_playerAction == playerAction.SONAR)
		{
			GameObject pulse = new GameObject();
			pulse.transform.position = base.transform.position;
			pulse.AddComponent<SpriteRenderer>();
			pulse.AddComponent<SonarComponent>();
		}
		else
		{
			Vector2 newPos = m_position;
			switch (m_playerAction)
			{
			case playerAction.MOVE_UP:
				newPos.y -= 1f;
				break;
			case playerAction.MOVE_DOWN:
				newPos.y += 1f;
				break;
			case playerAction.MOVE_LEFT:
				newPos.x -= 1f;
				break;
			case playerAction.MOVE_RIGHT:
				newPos.x += 1f;
				break;
			}
			Move(ref newPos);
			UpdatePosition();
		}
		m_playerAction = playerAction.DO_NOTHING;
	}

	public void Vibrate(float seconds)
	{
		Handheld.Vibrate();
	}
}
