/*
 * Base class for objects on a level grid. Move updates the level's cell occupancy or pushes an
 * occupant. UpdatePosition turns the grid cell into a world target, and Update glides the
 * transform toward that target each frame. Init must bind m_level before Move runs, because Move
 * dereferences it. Subclasses react to being pushed by overriding Push.
 */
using ZenmeRen;
using UnityEngine;

public class GridObject : MonoBehaviour
{
	public enum objectType
	{
		STATIC,
		PLAYER,
		ENEMY,
		COLLECTABLE,
		EXIT_UP,
		EXIT_DOWN,
		GOAL
	}

	public gridLayer m_layer;

	public GridController m_level;

	public Vector2 m_position;

	public Vector3 m_targetPosition;

	private bool m_hasTarget;

	public objectType m_type;

	public float m_movementPerSecond = 5f;

	protected virtual void Update()
	{
		// Nothing glides until UpdatePosition has set a target.
		if (base.transform.position != m_targetPosition && m_hasTarget)
		{
			// Within a squared distance of 0.001 the transform snaps to the target, since the Lerp
			// alone only ever closes a fraction of the gap.
			if (Vector3.SqrMagnitude(base.transform.position - m_targetPosition) < 0.001f)
			{
				base.transform.position = m_targetPosition;
			}
			else
			{
				base.transform.position = Vector3.Lerp(base.transform.position, m_targetPosition, Time.deltaTime * m_movementPerSecond);
			}
		}
	}

	public virtual void Init(gridLayer layer)
	{
		GridController currentLevel = GameManager.Instance.m_currentLevel;
		if (currentLevel != null)
		{
			m_level = currentLevel;
		}
		m_layer = layer;
	}

	public virtual void GameTick()
	{
	}

	public virtual void Push(GridObject source)
	{
	}

	public void Move(ref Vector2 newPos)
	{
		if (!m_level.CheckValidPosition(newPos.x, newPos.y))
		{
			return;
		}
		GameObject objectAt = m_level.GetObjectAt(newPos.x, newPos.y, gridLayer.COUNT);
		if (objectAt != null)
		{
			GridObject occupant = objectAt.GetComponent<GridObject>();
			if (occupant != null)
			{
				// Trigger-layer objects are stepped onto, as empty cells are; anything else is
				// pushed and the mover stays put.
				if (occupant.m_layer == gridLayer.TRIGGERS)
				{
					m_level.SetObjectAt(m_position.x, m_position.y, null, m_layer);
					m_position = newPos;
					m_level.SetObjectAt(m_position.x, m_position.y, base.gameObject, m_layer);
				}
				else
				{
					occupant.Push(this);
				}
			}
		}
		else
		{
			// For an empty cell, the object vacates its old cell before claiming the new one, so
			// it is not left recorded in both.
			m_level.SetObjectAt(m_position.x, m_position.y, null, m_layer);
			m_position = newPos;
			m_level.SetObjectAt(m_position.x, m_position.y, base.gameObject, m_layer);
		}
	}

	public void UpdatePosition()
	{
		if (m_level)
		{
			// Centres the grid on the origin with y flipped. With width 10, x = 3 gives 3 + 1 - 5
			// = -1; with height 8, y = 2 gives -1 - 2 + 4 = 1.
			float x = m_position.x + 1f - m_level.m_width / 2f;
			float y = -1f - m_position.y + m_level.m_height / 2f;
			m_targetPosition = new Vector3(x, y, base.transform.position.z);
			m_hasTarget = true;
		}
	}
}
