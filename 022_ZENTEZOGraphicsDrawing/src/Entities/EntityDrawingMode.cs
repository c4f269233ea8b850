namespace ZENTEZO.Graphics.Drawing.Entities;

public enum EntityType
{
	Surface,
	SurfaceTexture,
	Lined,
	RichLined,
	SurfaceMultiColor,
	SurfaceContourColor,
	Text3d,
	LinedMultiColor,
	Point
}

public enum EntityProjectionMode
{
	Normal,
	/// <summary>
	/// Screen coordinate modes place the entity relative to the screen rather than the model.
	/// </summary>
	ScreenCoord2d,
	ScreenCoord3d
}

public enum EntityDrawingMode
{
	Automatic,
	EdgeOnly,
	ShadeOnly,
	EdgeAndShade
}

public enum Mode
{
	HighLight,
	Select
}
