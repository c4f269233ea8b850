/*
 * Builds a stiffener plate that belongs to a brace gusset and sizes it from that gusset. The
 * constructors run DefaultSetup, then attach a dock (the full constructor also registers the plate
 * with its gusset). Both CreateInner and UpdateInner delegate to setup. Visibility and
 * setup_position compare the gusset's section with its maximum dimension for the dock's offset and
 * orientation.
 */
namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
	using System;
	using System.Linq;
	using ZENTEZO.Graphics;
	using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
	using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
	using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
	using ZENTEZO.Structures.Materials;
	using ZENTEZO.Structures.StructureElements.Frames;

	public partial class PartStiffenerBracePlate : PartStiffener
	{
		public PartStiffenerBracePlate()
		{
			DefaultSetup();
				// A default dock at the origin with its own steel material, so DockPosition's cast
				// finds a StiffenerDock.
				var dock = new StiffenerDock();
				dock.Position = Vector3d.Zero;
				dock.Material = new FrameSteelMaterial();
				Dock = dock;
		}
		public PartStiffenerBracePlate(Frame frame, BraceGusset gusset, StiffenerDock dock, BraceStiffenerPosition location)
		{
			DefaultSetup();
			Frame = frame;
			Gusset = gusset;
			// The plate registers itself in its gusset's part list.
			Gusset.GussetParts.Add(this);
			Dock = dock;
			Location = location;
			NameingUpdate();
			_platesize = dock.PlateThickness;
		}
		protected override void CreateInner()
		{
			setup();
		}
		protected override void UpdateInner()
		{
			setup();
		}
		/// <summary>
		/// Aittigi sac ile.
		/// </summary>
		public BraceGusset Gusset
		{
			get;
			internal set;
		}
		/// <summary>
		/// Kaynağı hangi köşeden başlayacak.
		/// </summary>
		public FrameFrameStiffenrerPosition DockPosition
		{
			get
			{
				return (FrameFrameStiffenrerPosition)((Dock as StiffenerDock).DockPosition);
			}
			set
			{
				(Dock as StiffenerDock).DockPosition = (int)value;
			}
		}
		protected override bool? CalculateContitionalVisibleinner()
		{
			var val1 = Gusset.Section;
			var val2 = Gusset.GetMaximumDimension(Dock.DimensionOffset, Dock.Orientation);
			// The 5·MinimumTolerance slack keeps a plate visible when the section equals the
			// maximum dimension up to rounding.
			return val1 - 5 * MinimumTolerance < val2;
		}

		private void setup_position()
		{
			var dockoffsetst1 = Gusset.Section;
			var dockoffsetst2 = Gusset.GetMaximumDimension(Dock.DimensionOffset, Dock.Orientation);
			// The smaller of section and maximum dimension, floored at MinimumDimension: section
			// 300, maximum 250, minimum 100 gives 250; maximum 80 gives 100.
			var value = Math.Max(Dock.MinimumDimension, Math.Min(dockoffsetst1, dockoffsetst2));
			Dock.RealDimansion = value;
		}
		public override ConnectionElement CreateCopy()
		{
			var result = MemberwiseClone() as PartStiffenerBracePlate;
			// MemberwiseClone shares the Gusset reference, so the copy looks up the crossing
			// gusset of the same frame in the structure's map.
			result.Gusset = Structure.GeometricMap.CenterLinesModel.GetCrossingBraceGusset(this.Gusset.Frame);
			result.SetPlateLocation(this.Location);
			return result;
		}
	}
}
