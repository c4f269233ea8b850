using System;

namespace Genel
{
	/// <summary>
	/// How a 2D drawing lies in its window: the model point (0,0) shows at the window pixel
	/// (X, Y) and one model unit spans Scale pixels. The drawing's Y runs down the window like the
	/// window's own (its Y values are turned over when read from DXF).
	/// </summary>
	[Serializable]
	public class Matrix2
	{
		public float X, Y, Scale = 1;

		/// <summary>
		/// The window pixel of a model point.
		/// </summary>
		public Vec2 CadSpc2WndSpc(Vec2 P)
		{
			return new Vec2(X + P.X * Scale, Y + P.Y * Scale);
		}

		/// <summary>
		/// The model point under a window pixel.
		/// </summary>
		public Vec2 WndSpc2CadSpc(Vec2 P)
		{
			return new Vec2((P.X - X) / Scale, (P.Y - Y) / Scale);
		}

		public Matrix2 CloneIt()
		{
			return (Matrix2)MemberwiseClone();
		}

		/// <summary>
		/// Window to model mapping of the transform as it stands now; later changes to it do not
		/// move the mapping.
		/// </summary>
		public Func<Vec2, Vec2> GetInvMatrix()
		{
			return CloneIt().WndSpc2CadSpc;
		}
	}
}
