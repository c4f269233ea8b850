/*
 * Fills in automatic bolt spacing values on linear bolt anchors from section dimensions given in
 * millimetres, dividing by 1000 to store metres. SetAutomaticGaugePositions picks a setter by
 * section type, and each setter writes one E1 value to both E1Start and E1End and one E2 value to
 * both E2Start and E2End, marking all four automatic. SetEdgedistance derives allowed ranges and
 * rounding steps from the bolt hole size and then calls ControlDistances, which caps every current
 * distance at 0.2 m. The Get_ methods and RoundDistance return 0 for any input.
 */
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltModeling;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using BoltSplice = ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameSplicePlate;
using BoltSpliceBeam = ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltFrameEndPlate;

namespace ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer
{
	// Burada sınırların yönleri iki kısımda tutulur.
	// Bunalr kesit aldığı yan, flans ve z ekseni olabilir.
	// flans aynıumsa kesitin anchorbolt.StartDir yönünden alınmış sınırları vardır
	// CutCoordinate Start değerleri negatif sınır olarak belirlenmiş
	// CutCoordinate End değerleride pozitif sınır olarak belirlenmiştir.
	// CutCoordinateStart -10 ise max -10 gitmeli
	// CutCoordinateEnd 20 ise min 20 gitmeli

	public static partial class BoltPositionConstarints
	{
		/// <summary>
		/// Holds 5 mm expressed in metres (0.005); SetEdgedistance writes the same literal directly
		/// instead of reading this field.
		/// </summary>
		static float RountUnit = 5f / 1000f; // mm to M

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float Get_e1min(BoltConnector bolt)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float Get_e2min(BoltConnector bolt)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float Get_pmin(BoltConnector bolt)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float Get_pmax(BoltConnector bolt)
		{
			return 0;
		}


		//https://eurocodeapplied.com/design/en1993/bolt-design-capacity#minimum-distances
		// İçteki distance a scale faktoru uygulanmaz direk olarak alınır
		// sadece baş kaynayanda uygulanır adama dönerken değil
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetAutomaticGaugePositions(Frame gaugeframe, ILinearBoltAnchor anchorbolt, object parent)
		{
			// These are three separate ifs, not else-ifs, so a section of any other type leaves
			// the anchor's distances unchanged, and only the angle setter receives parent.
			if (gaugeframe.Section is WideFlangeSection) SetGaugeForWideFlange(gaugeframe, gaugeframe.Section as WideFlangeSection, anchorbolt);

			if (gaugeframe.Section is ChannelSection) SetGaugeForChannel(gaugeframe, gaugeframe.Section as ChannelSection, anchorbolt);

			if (gaugeframe.Section is AnglesSection) SetGaugeForAngle(gaugeframe, gaugeframe.Section as AnglesSection, anchorbolt, parent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SetGaugeForWideFlange(Frame frame, WideFlangeSection section, ILinearBoltAnchor anchorbolt)
		{
			float flangewidth = (float)(section.TopFlangeWidth) / 1000;
			float webwidth = (float)section.WebThickness / 1000;

			// Example: a 200 mm flange with a 10 mm web gives (0.2 - 0.01) / 4 = 0.0475 m, which
			// is used for E1 and E2 alike.
			float dist = (flangewidth - webwidth) / 4f;

			anchorbolt.E1Start.Distance = dist;
			anchorbolt.E1Start.IsAutomatic = true;

			anchorbolt.E1End.Distance = dist;
			anchorbolt.E1End.IsAutomatic = true;

			anchorbolt.E2Start.Distance = dist;
			anchorbolt.E2Start.IsAutomatic = true;

			anchorbolt.E2End.Distance = dist;
			anchorbolt.E2End.IsAutomatic = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SetGaugeForChannel(Frame frame, ChannelSection section, ILinearBoltAnchor anchorbolt)
		{
			float width = (float)(section.Width) / 1000;
			float webthick = (float)(section.WebThickness) / 1000;
			float flangethick = (float)(section.FlangeThickness) / 1000;

			// This branch runs only when the product equals exactly 1; any other float result,
			// even one near 1, goes to the else branch.
			if (frame.EndNormal * YVector.Negate() == 1)
			{
				// Example: width 80, web 6 and flange 10 mm give (0.08 - (0.003 + 0.015)) / 2 =
				// 0.031 m, and E2 takes the web thickness.
				float dist = (width - (webthick / 2 + 1.5f * flangethick)) / 2;

				anchorbolt.E1Start.Distance = dist;
				anchorbolt.E1Start.IsAutomatic = true;

				anchorbolt.E1End.Distance = dist;
				anchorbolt.E1End.IsAutomatic = true;

				anchorbolt.E2Start.Distance = webthick;
				anchorbolt.E2Start.IsAutomatic = true;

				anchorbolt.E2End.Distance = webthick;
				anchorbolt.E2End.IsAutomatic = true;
			}
			else
			{
				// With the same numbers, this gives (0.08 - 0.003) / 2 = 0.0385 m, and E2 takes
				// the flange thickness instead.
				float dist = (width - webthick / 2) / 2;

				anchorbolt.E1Start.Distance = dist;
				anchorbolt.E1Start.IsAutomatic = true;

				anchorbolt.E1End.Distance = dist;
				anchorbolt.E1End.IsAutomatic = true;

				anchorbolt.E2Start.Distance = flangethick;
				anchorbolt.E2Start.IsAutomatic = true;

				anchorbolt.E2End.Distance = flangethick;
				anchorbolt.E2End.IsAutomatic = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SetGaugeForAngle(Frame frame, AnglesSection section, ILinearBoltAnchor anchorbolt, object parent)
		{
			float distE1;
			float distE2;

			float dimA;

			dimA = (float)section.A / 1000;

			// Example for A = 100 mm: this branch gives E1 = 0.05 and E2 = 0.1 - 0.0175 = 0.0825
			// m.
			if (frame.EndNormal * YVector.Negate() == 1)
			{
				distE1 = dimA / 2;
				distE2 = dimA - (0.007f * 2.5f);
			}
			else
			{
				// For A = 100 mm, E2 = 0.06 m; E1 is (0.1 - 0.007) / 2 = 0.0465 m for an end
				// plate, or 0.025 m otherwise.
				distE2 = 3f * dimA / 5f;

				if (anchorbolt is BoltSpliceBeam) distE1 = (dimA - 0.007f) / 2;
				else distE1 = dimA / 4;
			}

			anchorbolt.E1Start.Distance = distE1;
			anchorbolt.E1Start.IsAutomatic = true;

			anchorbolt.E1End.Distance = distE1;
			anchorbolt.E1End.IsAutomatic = true;

			anchorbolt.E2Start.Distance = distE2;
			anchorbolt.E2Start.IsAutomatic = true;

			anchorbolt.E2End.Distance = distE2;
			anchorbolt.E2End.IsAutomatic = true;
		}


		// The distance should not be larger than 12 times the thickness of the connected material
		// Calculate for e1 from gross section 
		// Calculate for e2 from gross section 
		// Bu fonksiyon getwisestsection grdiğince scale faktorden dolayü kesitlerin çıkardığı hatayı defectler
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetEdgedistance(object obje, BoltLinear anchorbolt)
		{
			// Because tmax is fixed, t0 below is always min(0.42, 0.2) = 0.2 m, and it serves as
			// the upper bound of every range.
			float tmax = 0.03f;

			// An object that is neither a Frame nor an IHasWidestSectionFrame yields null here.
			Frame frame = obje switch
			{
				Frame f => f,
				IHasWidestSectionFrame i => i.GetWidestSectionFrame(),
				_ => null
			};

			// dikdörtgen deliğin 2.5 e1 ve 5.0 e2
			float d0 = (float)(anchorbolt.Predicate.ResultGeometry.GetSelfGeometryByType<BoltPredicateGeometry>(p => p is BoltPredicateGeometry).OpeningGeometryRefParams.OpeningShapeSizes[0] / 1000);

			// pmax = min( 14t,200mm) t en ince parça
			float t0 = Math.Min(14 * tmax, 0.2f);

			// pmin = 2.2d0
			float pmin = 2.2f * d0;

			// dış kenardan mesafelerin minimumu
			float e1min = 1.2f * d0;
			float e2min = 1.5f * d0;

			// Only the edge minimums are scaled, not pmin; for example, a factor of 1.5 turns
			// e1min = 0.0264 into 0.0396. The widest section frame is fetched again here.
			if (obje is IHasWidestSectionFrame hasWidestSection)
			{
				float ihcscalefactor = hasWidestSection.GetWidestSectionFrame().RefSectionInitialCoordScaleFactor;

				e1min = ihcscalefactor * e1min;
				e2min = ihcscalefactor * e2min;
			}

			// Edge distances round in 5 mm steps, while Pitch and Gage below round in 10 mm steps.
			anchorbolt.E1Start.RangeDomain = new UnitRangeDomain(e1min, t0, true);
			anchorbolt.E1Start.RoundUnit = 5f / 1000f;
			anchorbolt.E1Start.IsAutomatic = true;

			anchorbolt.E1End.RangeDomain = new UnitRangeDomain(e1min, t0, true);
			anchorbolt.E1End.RoundUnit = 5f / 1000f;
			anchorbolt.E1End.IsAutomatic = true;

			anchorbolt.Pitch.RangeDomain = new UnitRangeDomain(pmin, t0, true);
			anchorbolt.Pitch.RoundUnit = 10f / 1000f;
			anchorbolt.Pitch.IsAutomatic = true;

			anchorbolt.E2Start.RangeDomain = new UnitRangeDomain(e2min, t0, true);
			anchorbolt.E2Start.RoundUnit = 5f / 1000f;
			anchorbolt.E2Start.IsAutomatic = true;

			anchorbolt.E2End.RangeDomain = new UnitRangeDomain(e2min, t0, true);
			anchorbolt.E2End.RoundUnit = 5f / 1000f;
			anchorbolt.E2End.IsAutomatic = true;

			anchorbolt.Gage.RangeDomain = new UnitRangeDomain(pmin, t0, true);
			anchorbolt.Gage.RoundUnit = 10f / 1000f;
			anchorbolt.Gage.IsAutomatic = true;

			// For splice plates, this replaces the Gage range set just above with 0 to 10.
			if (anchorbolt is BoltSplice sp)
			{
				LinearPatternBound pbound = GetPatternBounds(sp);
				sp.Gage.RangeDomain = new UnitRangeDomain(0f, 10f, true);
			}

			// The caps are applied after the ranges are set, and they change only the Distance
			// values.
			ControlDistances(anchorbolt);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ControlDistances(BoltLinear anchorbolt)
		{
			LinearPatternBound pbound = GetPatternBounds(anchorbolt);

			// Each of the six distances is clamped to at most 0.2 m; for example, 0.25 becomes
			// 0.2, while smaller values are kept.
			const float upperLimit = 0.2f; // 200mm

			anchorbolt.E1Start.Distance = Math.Min(anchorbolt.E1Start.Distance, upperLimit);
			anchorbolt.E1End.Distance = Math.Min(anchorbolt.E1End.Distance, upperLimit);
			anchorbolt.E2Start.Distance = Math.Min(anchorbolt.E2Start.Distance, upperLimit);
			anchorbolt.E2End.Distance = Math.Min(anchorbolt.E2End.Distance, upperLimit);
			anchorbolt.Pitch.Distance = Math.Min(anchorbolt.Pitch.Distance, upperLimit);
			anchorbolt.Gage.Distance = Math.Min(anchorbolt.Gage.Distance, upperLimit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float RoundDistance(float value, float roundunit, bool bigger)
		{
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static float CalculateOfsetForHaunch(Vector3d bolthounchdirection, Vector3d beamdirection,
			Vector3d endplatenormal, double platethick, BoltConnector bolt, float ofset = 0)
		{
			float dist = 0;

			// Only end-plate bolts (BoltSpliceBeam) get the plate term; for every other type, dist
			// starts at 0.
			if (bolt is BoltSpliceBeam)
			{
				double cos = 1;
				// The angle is taken from the beam direction only when the haunch direction's X is
				// exactly 0.
				if (bolthounchdirection.X == 0) cos = Math.Cos(beamdirection.Angle(endplatenormal));
				else cos = Math.Cos(bolthounchdirection.Angle(endplatenormal));
				// This adds half the plate thickness multiplied by the cosine of the angle returned by Angle;
				// for example a 20 mm plate with a value of 1 gives 0.01 m.
				dist += (float)(cos * platethick / 2);
			}
			else dist = 0;
			// The offset is added for every bolt type; for example, a non-end-plate bolt with
			// ofset 0.005 returns 0.005.
			dist += (float)ofset;
			return dist;
		}

	}
}
