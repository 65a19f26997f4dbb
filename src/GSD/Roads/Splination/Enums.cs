/*
 * Declares collision shape choices, an X/Z axis choice and UV repeat directions.
 */
namespace GSD.Roads.Splination
{
public enum CollisionTypeEnum
{
	None,
	SimpleMeshTriangle,
	SimpleMeshTrapezoid,
	MeshCollision,
	BoxCollision
}

public enum AxisTypeEnum
{
	X,
	Z
}

public enum RepeatUVTypeEnum
{
	None,
	X,
	Y
}
}
