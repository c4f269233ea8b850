/*
 * Names the two rendering driver choices, XNA and OpenGL.
 */
namespace Drawing;

public enum DriverType
{
    XNA,
    OpenGL
}
