using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.BeamSplices
{
    // The plates across the splice and the two beams' sections.
    public abstract partial class BeamSpliceBase
    {
        /// <summary>
        /// The plates across the joint (the splice gusset or the pipe splice).
        /// </summary>
        public PartPlate SpliceGussetPart { get; set; }

        /// <summary>
        /// The sections of the main beam (Beam1) and of the secondary beam (Beam2).
        /// </summary>
        public SpliceProfile BaseProfileMB => new SpliceProfile(Beam1);

        public SpliceProfile BaseProfileSB => new SpliceProfile(Beam2);

        /// <summary>
        /// The splice joins the two parts of a split member, Beam1 and Beam2: they are the
        /// connection's frames.
        /// </summary>
        protected void CheckForTypeSplitPart()
        {
            if (ConnectionFrame == null || ConnectionFrame.Length < 2)
                ConnectionFrame = new[] { Beam1, Beam2 };
        }
    }

    /// <summary>
    /// A beam's section at a splice: its material, its size (X its width, Y its height) and the
    /// diameter of the circle round it (about the middle of its size: twice its outline's farthest
    /// point off it).
    /// </summary>
    public class SpliceProfile
    {
        public SpliceProfile(Frame frame)
        {
            Material = frame?.Material;
            Size = new Vector2d(frame?.Width ?? 0, frame?.Height ?? 0);
            var data = frame?.Section?.GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.HighQuality);
            if (data == null)
                return;
            var bound = data.GetBound();
            var center = new Vector2d((bound.Xmin + bound.Xmax) / 2, (bound.Ymin + bound.Ymax) / 2);
            HullDiameter = (float)(2 * data.Regions.SelectMany(region => region.calculatePathPoints()).Max(p => System.Math.Sqrt((p.X - center.X) * (p.X - center.X) + (p.Y - center.Y) * (p.Y - center.Y))));
        }

        public FrameMaterial Material { get; }

        public Vector2d Size { get; }

        public float HullDiameter { get; }
    }

    /// <summary>
    /// The four plates across a beam splice: on the outside of each flange and on each side of
    /// the web.
    /// </summary>
    public class SpliceGusset : PartPlate
    {
        public PartPlate[] Plates { get; } = { new PartPlate(), new PartPlate(), new PartPlate(), new PartPlate() };

        protected override void CreateInner() => LayPlates(Plates);

        protected override void UpdateInner() => CreateInner();

        /// <summary>
        /// The body of the splice is its plates' bodies, its weight theirs.
        /// </summary>
        protected override ZENTEZO.SolidL.Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption option, out bool assingautoparentobject) => PlateSolids(Plates, option, out assingautoparentobject);

        public override double GetWeight() => Plates.Sum(p => p.GetWeight());

        /// <summary>
        /// Each plate laid on the face of the plate it was put on (PlaceAbove / PlaceBelow), once
        /// that one is laid: PlateHeight along its main direction and PlateWidth along its top
        /// direction, Thickness thick; unless given, the outline and thickness of the plate it is
        /// on (an end plate's 20 x 120 x 280 gives each plate on it PL 20 x 120 x 280).
        /// </summary>
        internal static void LayPlates(PartPlate[] plates)
        {
            foreach (var plate in plates)
            {
                var host = plate.PlacedOn;
                if (host?.PlatePoints == null)
                    continue;
                if (plate.Thickness <= 0)
                    plate.Thickness = host.Thickness;
                if (plate.PlacedFace > 0) host.PlaceAbove(plate); else host.PlaceBelow(plate);
                var (h, w) = (plate.PlateHeight / 2, plate.PlateWidth / 2);
                plate.SetPlatePoints(h > 0 && w > 0 ? new[] { new Vector2d(-h, -w), new Vector2d(h, -w), new Vector2d(h, w), new Vector2d(-h, w) } : host.GetNotChamferedPoints());
            }
        }

        internal static ZENTEZO.SolidL.Solid[] PlateSolids(PartPlate[] plates, Namings.DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            return plates.SelectMany(p => p.GetTechDrawingSolid(option) ?? new ZENTEZO.SolidL.Solid[0]).ToArray();
        }
    }

    /// <summary>
    /// The two plates of a pipe splice, and the gussets welded to them (in Parts).
    /// </summary>
    public class PipeSplice : PartPlate
    {
        public PartPlate[] Plates { get; } = { new PartPlate(), new PartPlate() };

        protected override void CreateInner() => SpliceGusset.LayPlates(Plates);

        protected override void UpdateInner() => CreateInner();

        protected override ZENTEZO.SolidL.Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption option, out bool assingautoparentobject) => SpliceGusset.PlateSolids(Plates, option, out assingautoparentobject);

        public override double GetWeight() => Plates.Sum(p => p.GetWeight());
    }
}
