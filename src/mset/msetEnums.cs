/*
 * Declares enums for color encoding, LDR/HDR labels, screen corners, quality presets and texture
 * sizes.
 */
namespace mset
{

public enum ColorMode
{
	RGB8,
	RGBM8,
	RGBE8
}

public enum ColorModeLabel
{
	LDR,
	HDR
}

public enum Corner
{
	TopLeft,
	TopRight,
	BottomLeft,
	BottomRight
}

public enum Quality
{
	ultra,
	high,
	medium,
	low,
	custom
}

public enum TexSize
{
	/// <summary>
	/// Values are base-2 exponents of the size in the name: 2^4 = 16.
	/// </summary>
	_16 = 4,
	_32 = 5,
	_64 = 6,
	_128 = 7,
	_256 = 8,
	_512 = 9,
	_1024 = 10
}
}
