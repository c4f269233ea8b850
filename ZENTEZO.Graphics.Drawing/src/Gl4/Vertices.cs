/*
 * Enums naming line program kinds and vertex component layouts, plus a five-uint indirectdata
 * record.
 */
namespace ZENTEZO.Graphics.Drawing.Gl4;

public enum LineType
{
	TextureEnt,
	SurfaceEnt,
	LineEnt,
	/// <summary>
	/// The line program's own shaders.
	/// </summary>
	Default
}

public enum VertexFormat
{
	XYZ, XYZ_COLOR, XYZ_UV, XYZ_UV_COLOR, XYZ_NORMAL_UV, XYZ_NORMAL_UV_COLOR, XYZ_NORMAL, XYZ_NORMAL_Float,
	XYZ_NORMAL_COLOR
}

/// <summary>
/// A C# struct is laid out sequentially by default, so reordering these fields changes its byte
/// layout.
/// </summary>
public struct indirectdata
{
	public uint count;

	public uint instancecount;

	public uint firstIndex;

	public uint baseVertex;

	public uint baseInstance;
}
