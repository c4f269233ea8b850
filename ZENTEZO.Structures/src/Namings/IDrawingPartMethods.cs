/*
 * Extension methods on IDrawingPart that answer what numbering and part lists ask of any part,
 * whatever its type. They cover whether it is deleted, what it is welded to, its profile name,
 * material, weight and volume, and which connections and assemblies hold it. The type-dependent
 * ones switch on Frame, PartPlate, FramePartBase, StructureElement or ConnectionElement and fall
 * back to null or 0 for other types. AssemblyManager groups parts through IsDeleted and
 * GetConnectedIdrawingParts. DrawingPartInfo reads the profile name, material and weight from
 * here.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Linq;
using System.Collections.Generic;

namespace ZENTEZO.Structures.Namings
{
	public static class IDrawingPartMethods
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SentChengedInfoToDrawings(this IDrawingPart value)
		{
		}

		//Amaç IDrawingpartı Kullanan dizayn bulmak
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DrawingAssembly[] FindPartusedAssemblies(this IDrawingPart value)
		{
			// The assemblies that hold the part or a part identical to it.
			return (value.Structure?.GetStructureAllAssemblies() ?? new DrawingAssembly[0])
				.Where(a => a.FindPartCount(value) > 0).ToArray();
		}

		/// <summary>
		/// A member or part taken out of the model.
		/// </summary>
		public static bool IsDeleted(this IDrawingPart value)
		{
			// A StructureElement uses its IsDeleted and a ConnectionElement its isdelete flag. Any
			// other type, or a null part, counts as not deleted.
			return value is StructureElement element ? element.IsDeleted : value is ConnectionElement part && part.isdelete;
		}

		/// <summary>
		/// Scans every weld of every connection in the part's structure, and a part with no
		/// structure gets an empty array. Each weld touching the part adds the part at its other
		/// end; ends that are not drawing parts, welds from the part to itself and repeats are
		/// dropped. Example: welds A–B, B–A and A–C asked for A give [B, C].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IDrawingPart[] GetConnectedIdrawingParts(this IDrawingPart value)
		{
			// The parts welded to it by the welds of the structure's connections.
			return (value.Structure?.Connections ?? new List<DetailBase>()).SelectMany(d => d.JointConnectors).OfType<Weld>()
				.Where(w => w.MainPart == value || w.WeldedPart == value)
				.Select(w => (w.MainPart == value ? w.WeldedPart : w.MainPart) as IDrawingPart)
				.Where(p => p != null && p != value).Distinct().ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetTableContent(this IDrawingPart value)
		{
			return default(string);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetProfileName(this IDrawingPart value)
		{
			// A member's section name; a plate as PL thickness x width x length (connection parts are in mm).
			// A plate with no outline by its thickness alone, as its Size gives it.
			switch (value)
			{
				case StructureElements.Frames.Frame frame:
					// With no base section or section name this falls back to the profile's
					// ToString, and a frame with no profile gives null.
					return frame.Profile?.BaseSection?.SectionName ?? frame.Profile?.ToString();
				// This guarded case has to stay above the plain PartPlate case, which would
				// otherwise take outline-less plates too.
				case Connections.ConnectionParts.BaseParts.PartPlate plate when plate.PlatePoints == null || plate.PlatePoints.Length == 0:
					return "PL" + plate.Size;
				case Connections.ConnectionParts.BaseParts.PartPlate plate:
					plate.CalculateSize(out float l1, out float l2);
					// Each value is rounded on its own and the shorter side comes before the
					// longer: thickness 9.6 with sides 250.4 and 120.2 gives PL10x120x250.
					// Math.Round takes halves to the even number, so 12.5 gives 12.
					return "PL" + System.Math.Round(plate.Thickness) + "x" + System.Math.Round(System.Math.Min(l1, l2)) + "x" + System.Math.Round(System.Math.Max(l1, l2));
				case Connections.ConnectionParts.BaseParts.FramePartBase part:
					// A frame part with no section gives null.
					return part.Section?.SectionName;
			}
			// Any other type gives its ToString, and a null part gives null.
			return value?.ToString();
		}

		/// <summary>
		/// The part's volume: a member's section area x length; for any other part its weight,
		/// which is equal for equal parts of one material.
		/// </summary>
		public static double GetVolume(this IDrawingPart value)
		{
			if (value is StructureElements.Frames.Frame frame)
				return frame.GetVolume();
			return value.GetWeight();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetWeight(this IDrawingPart value)
		{
			// Kilograms, as the element or connection part works it out.
			switch (value)
			{
				// A part of neither type weighs 0, and GetVolume and DrawingPartInfo's totals pass
				// that 0 on.
				case StructureElement element:
					return element.GetWeight();
				case ConnectionElement part:
					return part.GetWeight();
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetWeightinternal_newton(this IDrawingPart value)
		{
			return default(double);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static FrameSteelMaterial GetSteelMaterial(this IDrawingPart value)
		{
			return default(FrameSteelMaterial);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMaterial(this IDrawingPart value)
		{
			switch (value)
			{
				// Each kind keeps its material in a property of its own. A missing material gives
				// null, as does any other part type.
				case StructureElements.Frames.Frame frame:
					return frame.FrameMaterial?.Name;
				case Connections.ConnectionParts.BaseParts.PartPlate plate:
					return plate.PlateMaterial?.Name;
				case Connections.ConnectionParts.BaseParts.FramePartBase part:
					return part.Material?.Name;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetThickness(this IDrawingPart value)
		{
			return default(double);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Part[] GetBoltedConElements(this IDrawingPart value, ResultMode mode = ResultMode.OnlyEnable)
		{
			return default(Part[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StructureElement[] GetWeldedElements(this IDrawingPart value, ResultMode mode = ResultMode.OnlyEnable)
		{
			return default(StructureElement[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Part[] GetWeldedConElements(this IDrawingPart value, DetailBase parenetconnection = null, ResultMode mode = ResultMode.OnlyEnable)
		{
			return default(Part[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Part[] GetPartsConencted(this IDrawingPart value)
		{
			return default(Part[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static T[] FindAraConnectedPart<T>(this IDrawingPart value, IDrawingPart target, DetailBase samedetail) where T : IDrawingPart
		{
			return default(T[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StructureElement[] GetConnectedStructureElements(this IDrawingPart value)
		{
			// The elements of the connections the part is in (the part itself left out).
			var details = value is StructureElement element ? element.StructureElementDetails
				: value is ConnectionElement part && part.ParentConnection != null ? new[] { part.ParentConnection } : new DetailBase[0];
			// An element listed by several details appears once, and the part itself is never
			// returned.
			return details.SelectMany(d => d.ConnectionStructureElements).Where(e => e != value).Distinct().ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StructureElement[] GetBoltedElements(this IDrawingPart value, ResultMode mode = ResultMode.OnlyEnable)
		{
			return default(StructureElement[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Connector[] GetConnectors(this IDrawingPart value, ResultMode mode = ResultMode.OnlyEnable)
		{
			return default(Connector[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsConnectedWithConnector(this IDrawingPart value, IDrawingPart part)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int CalculateCount(this IDrawingPart value, DrawingAssembly assembly)
		{
			// The figure is the assembly's own FindPartCount, the same count that
			// FindPartusedAssemblies tests for being above zero.
			return assembly.FindPartCount(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Weld[] FindConnectorWelds(this IDrawingPart part1, IDrawingPart part2)
		{
			return default(Weld[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Connector[] FindConnectors(this IDrawingPart part1, IDrawingPart part2)
		{
			return default(Connector[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BoltConnector[] FindConnectorBolts(this IDrawingPart part1, IDrawingPart part2)
		{
			return default(BoltConnector[]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AnchorBolt[] FindConnectorAnchors(this IDrawingPart part1, IDrawingPart part2)
		{
			return default(AnchorBolt[]);
		}
	}
}
