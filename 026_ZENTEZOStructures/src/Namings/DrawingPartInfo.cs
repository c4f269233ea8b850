using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ZENTEZO.Structures.Namings
{
	/// <summary>
	/// One row of a part report: name, material, size, count, weight and surface area for a single
	/// drawing part.
	/// </summary>
	public class DrawingPartInfo
	{
		private IDrawingPart px;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DrawingPartInfo(IDrawingPart part)
		{
		}

		/// <summary>
		/// Wraps the part given to the constructor.
		/// </summary>
		public IDrawingPart DrawingPart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(IDrawingPart);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
			}
		}

		public string PartName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(string);
			}
		}

		public string Malzeme
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(string);
			}
		}



		public double Uzunluk
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(double);
			}
		}

		public double Genişlik
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(double);
			}
		}

		public double Kalınlık
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(double);
			}
		}

		public string ProfileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(string);
			}
		}

		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(int);
			}
		}

		public double Ağırlık
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(double);
			}
		}

		/// <summary>
		/// Listed beside Count and Ağırlık, so any total should stay consistent with those two
		/// values.
		/// </summary>
		public double ToplamAğırlık
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(double);
			}
		}

		public double YüzeyAlanı
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(double);
			}
		}

		public double ToplamYüzeyAlanı
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return default(double);
			}
		}
	}
}
