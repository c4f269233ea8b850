using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections
{
    public partial class DetailBase
    {
        /// <summary>
        /// The connection's steel parts (the list its CreateConnection fills, without a column
        /// base's concrete block, a splice's holder as its plates) under the name the take-off,
        /// the numbering and the lists read.
        /// </summary>
        public Part[] JointParts => parts.Where(p => !(p is ConnectionParts.EndPlate.PartPlateColumnBaseConcrete)).SelectMany(BeamSplices.SpliceGusset.Listed).ToArray();

        /// <summary>
        /// The connection's parts drawn as one.
        /// </summary>
        public Namings.IDrawingPart DrawingPart => new Namings.DrawingPartGroup(parts.Cast<Namings.IDrawingPart>().ToArray());

        /// <summary>
        /// The connections of the element this one is a part of (a compound element).
        /// </summary>
        public DetailBase[] Parents => CompoundParentElement?.StructureElementDetails.Where(d => d != this).ToArray() ?? new DetailBase[0];

        /// <summary>
        /// The box around the connection's parts.
        /// </summary>
        public Graphics.BoundingBox BoundingBox
        {
            get
            {
                var box = CalculateBoundingBox();
                if (box != null)
                    return box.Value;
                var points = DrawingPart.GetTechDrawingSolid(Namings.DrawingSolidOption.TechDrawing)
                    .Where(s => s.Faces != null).SelectMany(s => s.Faces).SelectMany(f => f.Bound.Points).ToArray();
                if (points.Length == 0)
                    return default;
                return new Graphics.BoundingBox
                {
                    Min = new Graphics.Vector3f((float)points.Min(p => p.x), (float)points.Min(p => p.y), (float)points.Min(p => p.z)),
                    Max = new Graphics.Vector3f((float)points.Max(p => p.x), (float)points.Max(p => p.y), (float)points.Max(p => p.z))
                };
            }
        }

        /// <summary>
        /// Axis 0, 1 or 2 of the connection's coordinate system: its first member's axes.
        /// </summary>
        public Graphics.Vector3d GetUcsAxis(int index)
        {
            var main = (Namings.IDrawingPart)ConnectionStructureElements.OfType<StructureElements.Frames.Frame>().FirstOrDefault() ?? parts.FirstOrDefault();
            var ucs = Namings.DrawingPartGroup.CreateUcs(main);
            return OrientationSystem.ToVector3d(index == 0 ? ucs.XAxis : index == 1 ? ucs.YAxis : ucs.ZAxis);
        }

        /// <summary>
        /// The connection's frames that meet another of its frames with their start (end) point.
        /// </summary>
        public List<ConnectionCuts.FrameCheckInfo> GetConnectedMembersStart() => GetConnectedMembers(true);

        public List<ConnectionCuts.FrameCheckInfo> GetConnectedMembersEnd() => GetConnectedMembers(false);

        private List<ConnectionCuts.FrameCheckInfo> GetConnectedMembers(bool start)
        {
            var frames = ConnectionStructureElements.OfType<StructureElements.Frames.Frame>().ToArray();
            return frames.Where(f => frames.Any(o => o != f && o.DistanceToAxis(start ? f.DrawStart : f.DrawEnd) < 1))
                .Select(f => new ConnectionCuts.FrameCheckInfo(f)).ToList();
        }

        /// <summary>
        /// Total of what the connection's parts and connectors report by GetWeight.
        /// </summary>
        public double CalculateWeight()
        {
            return parts.Sum(x => x.GetWeight()) + connector.Sum(x => x.GetWeight());
        }
    }
}
