/*
 * When the player pushes into it, the exit sets the player's action to DO_NOTHING and calls
 * GameManager.ChangeLevel, with goToNext true for UP and false for DOWN.
 */
using ZenmeRen;
using UnityEngine;

public class ExitController : GridObject
{
	public enum exitDirection
	{
		UP,
		DOWN
	}

	public exitDirection m_direction = exitDirection.DOWN;

	public override void Push(GridObject source)
	{
		if (source.m_type == objectType.PLAYER)
		{
			switch (m_direction)
			{
			case exitDirection.UP:
				PlayerController.Instance.m_playerAction = playerAction.DO_NOTHING;
				GameManager.Instance.ChangeLevel(goToNext: true);
				break;
			case exitDirection.DOWN:
				PlayerController.Instance.m_playerAction = playerAction.DO_NOTHING;
				GameManager.Instance.ChangeLevel(goToNext: false);
				break;
			}
		}
	}
}
