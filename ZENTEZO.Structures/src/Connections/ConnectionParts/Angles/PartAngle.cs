/*
 * Computes the angle part's geometry on update: global points are copied into local points, point
 * 0 is recomputed from Position in the connection plate's frame, the Y axis is optionally negated,
 * and then the extreme-point, offset and Z-flattening steps run in that order. The part is drawn
 * in aqua; the static finders return null and the auto-size hooks do nothing.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.FrameSections;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Angles
{
    public abstract partial class PartAngle : FramePartBase
    {
        public PartAngle() : base()
        {
        }

        protected override void UpdateInner()
        {
            var points = GlobalPoints;
            // LocalPoints must hold at least as many entries as GlobalPoints, or this indexing
            // fails.
            for (int i = 0; i < points.Length; i++) LocalPoints[i] = points[i];
            var local_points = LocalPoints;
            var connection = Connection;

            // Point 0 is re-expressed in the connection plate's frame before the offsets and the
            // snapping below, so both work in plate-local coordinates (in model axes where the
            // connection has no plate: clip and purlin angles).
            local_points[0] = connection?.ConnectionPlate?.GlobalToLocal(Position) ?? (Vector3f)Position;
            // InvertPosition defaults to true, so unless it is cleared, YAxis is negated before
            // the steps below run.
            if(InvertPosition)
                YAxis *= -1;

            ExtremelyPoints();

            ProcessPointOffsets(local_points);

            bool updated;
            // With a nonzero CornerDist, the first pass sets every point's Z to zero, so the
            // second pass changes nothing and ends the loop. With a CornerDist of zero, the points
            // keep their Z and only one pass runs.
            do
            {
                updated = false; 
                for (int i = 0; i < local_points.Length; i++)
                {
                    var lp = local_points[i];
                    float diff;
                    if (CornerDist < 0)
                    {
                        diff = -lp.Z;
                        local_points[i].Z += diff;
                        if (diff != 0)
                            updated = true;   
                    }
                    else if (CornerDist > 0)
                    {
                        diff = -lp.Z;
                        local_points[i].Z += diff;
                        if (diff != 0)
                            updated = true;
                    }
                }
            } while (updated);
            // Set at the end of every update, whichever branch ran.
            NeedsOffSetAfterUpdating = true;
        }

        protected override System.Drawing.Color GetColor()
        {
            return System.Drawing.Color.Aqua;
        }

        /// <summary>
        /// Read by UpdateInner to decide whether YAxis is negated.
        /// </summary>
        public bool InvertPosition { get;  set; } = true;
        public bool StartNode { get; set; } = true;
        public Vector3d Position { get;  set; } = Vector3d.Zero;
        public virtual float L { get; set; } = 3;

        public static AnglesSection FindPurlinAngle(Frame purlinframe, Vector3d up)
        {
            return null;
        }

        public static AnglesSection FindClipAngleForColumn(Frame frame, Vector3d horizontaldir)
        {
            return null;
        }



        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
           
        }

        protected override void SetAutoSizeMulti(BoltPartAutoSizerInfo[] infos)
        {
          
        }
    }
}
