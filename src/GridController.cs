/*
 * Holds one level as a width × height × layer array of GameObjects, which Build fills from rows of
 * map characters, and answers bounds checks and cell lookups by grid coordinate. Float coordinates
 * are truncated to ints before indexing, so a caller should pass them through CheckValidPosition
 * first.
 */
using ZenmeRen;
using UnityEngine;
using static GridObject;

public class GridController : MonoBehaviour
{
	public int m_width;

	public int m_height;

	public Vector2 m_start;

	private GameObject[,,] m_cells;

	public bool CheckValidPosition(float x, float y)
	{
		// For the 4×2 first level, (3,1) is valid but (4,0) and (0,-1) are not; 3.5 also passes
		// and later truncates to column 3.
		return x >= 0f && y >= 0f && x < m_width && y < m_height;
	}

	public GameObject GetObjectAt(float x, float y, gridLayer layer)
	{
		if (layer == gridLayer.COUNT)
		{
			// COUNT is not an array index, so it is taken to mean any layer: OBJECTS is checked
			// first, then TRIGGERS.
			return GetObjectAt(x, y, gridLayer.OBJECTS) ?? GetObjectAt(x, y, gridLayer.TRIGGERS);
		}
		return m_cells[(int)x, (int)y, (int)layer];
	}

	public void SetObjectAt(float x, float y, GameObject obj, gridLayer layer)
	{
		m_cells[(int)x, (int)y, (int)layer] = obj;
	}

	public void Build(string[] map)
	{
		m_height = map.Length;
		// The width comes from the first row, so map must not be empty and no row may be shorter;
		// characters not in the switch, such as '.', leave their cells null.
		m_width = map[0].Length;
		m_cells = new GameObject[m_width, m_height, (int)gridLayer.COUNT];
		for (int y = 0; y < m_height; y++)
		{
			for (int x = 0; x < m_width; x++)
			{
				switch (map[y][x])
				{
				case '#':
					Place<GridObject>(x, y, gridLayer.OBJECTS, objectType.STATIC);
					break;
				case 'p':
					// Without a 'p' in the map, m_start stays (0,0).
					m_start = new Vector2(x, y);
					break;
				case 'c':
					Place<CollectableController>(x, y, gridLayer.OBJECTS, objectType.COLLECTABLE);
					break;
				case 'u':
					Place<ExitController>(x, y, gridLayer.OBJECTS, objectType.EXIT_UP).m_direction = ExitController.exitDirection.UP;
					break;
				case 'd':
					Place<ExitController>(x, y, gridLayer.OBJECTS, objectType.EXIT_DOWN);
					break;
				case 'g':
					Place<GoalController>(x, y, gridLayer.OBJECTS, objectType.GOAL);
					break;
				}
			}
		}
	}

	private T Place<T>(int x, int y, gridLayer layer, objectType type) where T : GridObject
	{
		T obj = new GameObject().AddComponent<T>();
		obj.m_type = type;
		obj.m_position = new Vector2(x, y);
		obj.Init(layer);
		SetObjectAt(x, y, obj.gameObject, layer);
		obj.UpdatePosition();
		return obj;
	}
}
