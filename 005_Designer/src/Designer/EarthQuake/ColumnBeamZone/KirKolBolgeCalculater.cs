using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections;
using BinarySaver;
using Designer.EarthQuake.ColumnBeamZone;
using ZENTEZO.SolidL.Graphics;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Frames.FrameTasks;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionBases;
using ZENTEZO.Structures.Connections.ConnectionBases.ColumnBeamZone;
using ZENTEZO.Structures.DesingCodes.Ts.EarthQuake.TS2018;
using ZENTEZO.Structures.DesingCodes.Steels.CalculationLibrary;
using ZENTEZO.Structures.DesingCodes.EarthQuakeBases;
using ZENTEZO.Structures.DesingCodes.LibManager;
using System.Linq.Expressions;
using Drawing;
using ZENTEZO.Structures.DesingCodes.Steels;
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


		private static void CalculateZones(BeamColumnConnectionZone[] columns)
		{
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		private static bool IsCapacityInfoValid(BeamCapacityInfo a)
		{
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
