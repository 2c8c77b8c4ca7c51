/*
 * Shared enums; gridLayer.COUNT is the number of layers, not a layer.
 */
namespace ZenmeRen
{
	public enum gridLayer
	{
		TRIGGERS,
		OBJECTS,
		COUNT
	}

	public enum playerAction
	{
		DO_NOTHING,
		MOVE_UP,
		MOVE_DOWN,
		MOVE_LEFT,
		MOVE_RIGHT,
		SONAR
	}
}
