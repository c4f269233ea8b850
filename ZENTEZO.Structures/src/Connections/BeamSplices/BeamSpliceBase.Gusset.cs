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

        protected override void CreateInner()
        {
            LayPlates(Plates, ParentConnection);
            if (ParentConnection is BeamSpliceBase joint && joint.Beam1 != null && joint.Beam2 != null)
                LayAcrossJoint(joint.Beam1, joint.Beam2);
        }

        protected override void UpdateInner() => CreateInner();

        /// <summary>
        /// The plates put on no other plate (the welded splice's) lie across the joint on the
        /// first beam's faces, as BeamSplice2's splice plates: 0 and 1 on the top and the bottom
        /// flange's outer face, as wide as the flange; 2 and 3 on each face of the web, as wide as
        /// the web between the flanges (a 240 section with 9.8 flanges gives 220.4); each as long
        /// as the section is high plus two web thicknesses (with a 6.2 web 252.4), half each side
        /// of the joint, 10 thick, unless its own PlateHeight (length), PlateWidth and Thickness
        /// are given.
        /// </summary>
        private void LayAcrossJoint(Frame beam, Frame other)
        {
            var atstart = System.Math.Min(beam.DrawStart.DistanceTo(other.DrawStart), beam.DrawStart.DistanceTo(other.DrawEnd)) < System.Math.Min(beam.DrawEnd.DistanceTo(other.DrawStart), beam.DrawEnd.DistanceTo(other.DrawEnd));
            var end = atstart ? beam.DrawStart : beam.DrawEnd;
            var section = beam.Section;
            Vector3d x = beam.DirectionX.Normalize(), y = beam.DirectionY.Normalize(), z = beam.DirectionZ.Normalize();
            var faces = new[] { (z, y, section.Height / 2, section.FlangeWidth), (-z, y, section.Height / 2, section.FlangeWidth), (y, z, section.WebThickness / 2, section.Height - 2 * section.tfs), (-y, z, section.WebThickness / 2, section.Height - 2 * section.tfs) };
            for (var i = 0; i < Plates.Length; i++)
            {
                var plate = Plates[i];
                if (plate.PlacedOn != null)
                    continue;
                var (normal, top, face, width) = faces[i];
                if (plate.Thickness <= 0)
                    plate.Thickness = 10;
                var l = (plate.PlateHeight > 0 ? plate.PlateHeight : section.Height + 2 * section.WebThickness) / 2;
                var w = (plate.PlateWidth > 0 ? plate.PlateWidth : width) / 2;
                (plate.MainDirection, plate.TopDirection, plate.Normal) = (x, top, normal);
                plate.Position = end + normal * (face + plate.Thickness / 2.0);
                plate.SetPlatePoints(new Vector2d(-l, -w), new Vector2d(l, -w), new Vector2d(l, w), new Vector2d(-l, w));
            }
        }

        /// <summary>
        /// The body of the splice is its plates' bodies, its weight theirs.
        /// </summary>
        protected override ZENTEZO.SolidL.Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption option, out bool assingautoparentobject) => PlateSolids(Plates, option, out assingautoparentobject);

        protected override ZENTEZO.SolidL.SolidBrep[] GetBrepSolidInner(Namings.DrawingSolidOption option, out bool assingautoparentobject) => PlateBreps(Plates, option, out assingautoparentobject);

        public override double GetWeight() => Plates.Sum(p => p.GetWeight());

        /// <summary>
        /// Each plate, a part of the holder's connection (its steel and its structure), laid on the
        /// face of the plate it was put on (PlaceAbove / PlaceBelow), once
        /// that one is laid: PlateHeight along its main direction and PlateWidth along its top
        /// direction, Thickness thick; unless given, the outline and thickness of the plate it is
        /// on (an end plate's 20 x 120 x 280 gives each plate on it PL 20 x 120 x 280).
        /// </summary>
        internal static void LayPlates(PartPlate[] plates, DetailBase connection)
        {
            foreach (var plate in plates)
            {
                plate.ParentConnection = connection;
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

        /// <summary>
        /// A joint's part as its JointParts show it: a splice's holder (SpliceGusset, PipeSplice) as
        /// its plates.
        /// </summary>
        public static ConnectionParts.Part[] Listed(ConnectionParts.Part part) => (part as SpliceGusset)?.Plates ?? (part as PipeSplice)?.Plates ?? new[] { part };

        internal static ZENTEZO.SolidL.Solid[] PlateSolids(PartPlate[] plates, Namings.DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            return plates.SelectMany(p => p.GetTechDrawingSolid(option) ?? new ZENTEZO.SolidL.Solid[0]).ToArray();
        }

        internal static ZENTEZO.SolidL.SolidBrep[] PlateBreps(PartPlate[] plates, Namings.DrawingSolidOption option, out bool assingautoparentobject)
        {
            assingautoparentobject = false;
            return plates.SelectMany(p => p.GetBrepSolid(option) ?? new ZENTEZO.SolidL.SolidBrep[0]).ToArray();
        }
    }

    /// <summary>
    /// The two plates of a pipe splice, and the gussets welded to them (in Parts).
    /// </summary>
    public class PipeSplice : PartPlate
    {
        public PartPlate[] Plates { get; } = { new PartPlate(), new PartPlate() };

        protected override void CreateInner() => SpliceGusset.LayPlates(Plates, ParentConnection);

        protected override void UpdateInner() => CreateInner();

        protected override ZENTEZO.SolidL.Solid[] GetTechDrawingSolidInner(Namings.DrawingSolidOption option, out bool assingautoparentobject) => SpliceGusset.PlateSolids(Plates, option, out assingautoparentobject);

        protected override ZENTEZO.SolidL.SolidBrep[] GetBrepSolidInner(Namings.DrawingSolidOption option, out bool assingautoparentobject) => SpliceGusset.PlateBreps(Plates, option, out assingautoparentobject);

        public override double GetWeight() => Plates.Sum(p => p.GetWeight());
    }
}
