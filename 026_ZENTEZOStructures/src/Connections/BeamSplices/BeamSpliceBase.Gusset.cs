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
    }

    /// <summary>
    /// The two plates of a pipe splice, and the gussets welded to them (in Parts).
    /// </summary>
    public class PipeSplice : PartPlate
    {
        public PartPlate[] Plates { get; } = { new PartPlate(), new PartPlate() };
    }
}
