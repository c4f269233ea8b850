using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.Graphics.Drawing.Entities;

public struct DrawingPlane
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public DrawingPlane(Vector3f v1, Vector3f v2)
	{
		V1 = v1;
		V2 = v2;
	}

	/// <summary>
	/// The plane's two in-plane axes.
	/// </summary>
	public Vector3f V1, V2;

	/// <summary>
	/// The 3D point of the plane's local 2D point p: p.x along V1 plus p.y along V2.
	/// </summary>
	public Vector3f ToVector3d(Vector2f p)
	{
		return V1 * p.x + V2 * p.y;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void Update()
	{
	}
}
