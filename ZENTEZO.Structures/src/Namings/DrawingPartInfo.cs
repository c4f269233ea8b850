/*
 * Wraps one drawing part as a row of part-list values: mark, material, profile, sizes, count,
 * weight and surface area. Every value is read from the part when asked, and none is stored. Sizes
 * picks length, width and thickness by part type. The totals multiply by Count, which is never
 * below 1.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ZENTEZO.Structures.Namings
{
	public class DrawingPartInfo
	{
		private IDrawingPart px;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DrawingPartInfo(IDrawingPart part)
		{
			px = part;
		}

		/// <summary>
		/// Replacing the part changes every value below at once, since nothing is cached.
		/// </summary>
		public IDrawingPart DrawingPart
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return px;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				px = value;
			}
		}

		public string PartName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Null when the part has no naming.
                return px.Naming?.PartName;
			}
		}

		public string Malzeme
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return px.GetMaterial();
			}
		}



		public double Uzunluk
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Each of the three size properties calls Sizes anew, so a plate's outline is
                // measured once per read.
                return Sizes()[0];
			}
		}

		public double Genişlik
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return Sizes()[1];
			}
		}

		public double Kalınlık
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return Sizes()[2];
			}
		}

		public string ProfileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return px.GetProfileName();
			}
		}

		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // A missing naming or a count of 0 or less gives 1, so every part adds at least
                // its own weight and area. For example, a count of -2 gives 1.
                return System.Math.Max(px.Naming?.Count ?? 1, 1);
			}
		}

		public double Ağırlık
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return px.GetWeight();
			}
		}

		public double ToplamAğırlık
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Example: 12.5 kg with Count 4 gives 50 kg.
                return Ağırlık * Count;
			}
		}

		public double YüzeyAlanı
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                // Any part that is neither a structure element nor a connection element gives 0,
                // so its total area is 0 too.
                return px is StructureElement element ? element.GetSurfaceArea() : px is ConnectionElement part ? part.GetSurfaceArea() : 0;
			}
		}

		public double ToplamYüzeyAlanı
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
                return YüzeyAlanı * Count;
			}
		}

		/// <summary>
		/// Length, width and thickness: a member's length and its section's width and height; a
		/// plate's longer and shorter side and its thickness.
		/// </summary>
		private double[] Sizes()
		{
			switch (px)
			{
				case StructureElements.Frames.Frame frame:
					// A frame with no profile gets width and height 0.
					return new[] { frame.Length, frame.Profile?.Width ?? 0, frame.Profile?.Height ?? 0 };
				case Connections.ConnectionParts.BaseParts.PartPlate plate:
					// The order of l1 and l2 does not matter, because Max and Min put the longer
					// side first: sides 200 and 350 give length 350 and width 200.
					plate.CalculateSize(out float l1, out float l2);
					return new double[] { System.Math.Max(l1, l2), System.Math.Min(l1, l2), plate.Thickness };
			}
			// Any other part gives three zeros, so its length, width and thickness read 0.
			return new double[3];
		}
	}
}
