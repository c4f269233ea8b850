/*
 * Horizontal and vertical alignment choices, each with three positions.
 */
namespace ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;

public enum HorizontalAling
{
	Left,
	Center,
	Right
}

public enum VerticalAling
{
	Top,
	Center,
	Bottom
}
