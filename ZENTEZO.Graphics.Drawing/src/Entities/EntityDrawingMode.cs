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
	Point,
	/// <summary>
	/// The kinds the lined entities and the draw groups name.
	/// </summary>
	line,
	polygonline,
	polyline,
	rectanglerline,
	solidline,
	richline,
	richlinecad,
	cadline,
	cadlwpolyline,
	text3D,
	text3DRoundBound,
	LinedEntity,
	LINEDENT,
	RICHLINED,
	LINEDENTTOPMOST,
	RICHTOPMOST,
	TEXT3D,
	TRANSPARENT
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
	Select,
	/// <summary>
	/// The analysis result views.
	/// </summary>
	FinalResult,
	SpaceResult,
	/// <summary>
	/// Drawn in the colours set on the object (Renk, RenkKenar).
	/// </summary>
	RenkValue,
	StructureGroupsSelection,
	/// <summary>
	/// Drawn as wires (a bar's outline).
	/// </summary>
	WIRED
}
