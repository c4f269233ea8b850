/*
 * Vertex layouts named after the attributes they carry: position, normal, UV and color.
 */
namespace Drawing.Gl4;

public enum VertexFormat
{
    XYZ,
    XYZ_COLOR,
    XYZ_UV,
    XYZ_UV_COLOR,
    XYZ_NORMAL_UV,
    XYZ_NORMAL_UV_COLOR,
    XYZ_NORMAL,
    XYZ_NORMAL_Float,
    XYZ_NORMAL_COLOR
}
