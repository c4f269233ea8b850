using System.Runtime.CompilerServices;
using ZENTEZO.Graphics;

namespace ZENTEZO.Graphics.Drawing.Entities;

public struct DrawingPlane
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public DrawingPlane(Vector3f v1, Vector3f v2)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void Update()
	{
	}
}
