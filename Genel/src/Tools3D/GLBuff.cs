namespace Genel.Tools3D
{
	/// <summary>
	/// A vertex buffer of the 3D view with one colour: points for GLBuff, lines (2 vertices each)
	/// for GLBuff2, triangles (3) for GLBuff3 and quads (4) for GLBuff4.
	/// </summary>
	public class GLBuff
	{
	}
	public class GLBuff2 : GLBuff
	{
	}
	public class GLBuff3 : GLBuff
	{
	}
	public class GLBuff4 : GLBuff
	{
	}
}
