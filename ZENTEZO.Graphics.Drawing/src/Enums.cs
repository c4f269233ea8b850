/*
 * Lists the two driver types and the two selecting types.
 */
namespace ZENTEZO.Graphics.Drawing;

public enum DriverType
{
	XNA,
	OpenGL
}

public enum SelectingType
{
	PickSelection,
	BoxSelectingMulti
}
