/*
 * Declares option enums for road building: which part to update, divider, railing and end-cap
 * styles, railing and sign sides, and axes.
 */
namespace GSD.Roads
{
public enum RoadUpdateTypeEnum
{
	Full,
	Intersection,
	Railing,
	CenterDivider,
	Bridges
}

public enum CenterDividerTypeEnum
{
	None,
	K_Rail,
	KRail_Blinds,
	Wire,
	Markers
}

public enum RailingTypeEnum
{
	None,
	Generic1,
	Generic2,
	K_Rail,
	WBeam
}

public enum RailingSubTypeEnum
{
	Both,
	Left,
	Right,
}

public enum EndCapTypeEnum
{
	None,
	WBeam,
	Barrels3Static,
	Barrels3Rigid,
	Barrels7Static,
	Barrels7Rigid
}

public enum SignPlacementSubTypeEnum
{
	Center,
	Left,
	Right,
}

public enum AxisTypeEnum
{
	X,
	Y,
	Z
}
}
