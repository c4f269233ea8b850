/*
 * Holds beam-column zone calculation entry points; as shown, no method reads its arguments or
 * changes state, so call order has no effect.
 */
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using BinarySaver;
using Designer.EarthQuake.ColumnBeamZone;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using System.Linq.Expressions;
using Drawing;
using ZENTEZO.Structures.DesingCodes.EarthQuakeBases;
namespace Designer.EarthQuake.ColumnBeamZone
{
    /// <summary>
    /// Kolon kiriş bölgesi hesapçı
    /// </summary>
	public class KirKolBolgeCalculater
	{
		public void Calculate()
		{
		}


		/// <summary>
		/// A null or empty array is accepted, as it is never read.
		/// </summary>
		private static void CalculateZones(BeamColumnConnectionZone[] columns)
		{
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		private static bool IsCapacityInfoValid(BeamCapacityInfo a)
		{
			// The argument is never read, so a null info also passes.
			return true;
		}

		private static void UpdateCapacityInfo(BeamCapacityInfo a)
		{
		}

		private static void CalculateCapacity(BeamCapacityInfo a)
		{
		}
	}
}
