using OpenTK;

namespace Genel
{
	/// <summary>
	/// Camera matrices and the pixel size of a GL drawing surface; GLBitmap renders into Bmp.
	/// </summary>
	public class GLMatrCont
	{
		public Matrix4 Model = Matrix4.Identity;
		public int Width;
		public int Height;
		public System.Drawing.Bitmap Bmp;

		/// <summary>
		/// A rubber-band window drawn on the view for selection or zoom, in control pixels.
		/// </summary>
		public class SelectWinProp
		{
		}

		public virtual void Resize(int Width, int Height)
		{
			this.Width = Width;
			this.Height = Height;
		}

		public virtual void MakeCurrent()
		{
		}

		/// <summary>
		/// Brings Bmp to the drawing surface's size; without a GL context there is no frame to
		/// read back into it.
		/// </summary>
		public virtual void Commit()
		{
			if (Width <= 0 || Height <= 0) return;
			if (Bmp == null || Bmp.Width != Width || Bmp.Height != Height)
			{
				Bmp?.Dispose();
				Bmp = new System.Drawing.Bitmap(Width, Height);
			}
		}
	}
}
