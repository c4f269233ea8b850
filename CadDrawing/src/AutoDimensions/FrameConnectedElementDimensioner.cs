/*
 * Adds one chain below a frame that marks where each connected non-frame part starts and ends
 * along the frame's length, between the frame's two ends. DimHelper supplies the parts, and the
 * chain is added only when some mark falls strictly between the frame's ends.
 */
using CadDrawing.DrawingParts;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using System.Runtime.CompilerServices;
using WW;


namespace CadDrawing.AutoDimensions
{
    public class FrameConnectedElementDimensioner : AutoDimenisonBase
    {
        private PartFrameBase part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameConnectedElementDimensioner(PartFrameBase part) { Part = part; }

        public PartFrameBase Part { [MethodImpl(MethodImplOptions.NoInlining)] get => part; [MethodImpl(MethodImplOptions.NoInlining)] set => part = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert()
        {
            // The places of the other parts along the frame, from the frame's ends, in one chain
            // below the frame's length.
            var b = part.PartBound;
            if (b == null)
                return;
            var others = DimHelper.GetconnectedPartsNotFrame(part);
            if (others.Length == 0)
                return;
            var points = new System.Collections.Generic.List<Vector3d> { new Vector3d(b.Left, b.Bottom, 0), new Vector3d(b.Right, b.Bottom, 0) };
            foreach (var other in others)
            {
                var ob = other.PartBound;
                // Parts with no bound add no points.
                if (ob == null)
                    continue;
                // Each part's ends are clamped into the frame's span, so a part from x 5800 to
                // 6200 on a frame from 0 to 6000 adds 5800 and 6000.
                points.Add(new Vector3d(System.Math.Max(b.Left, System.Math.Min(b.Right, ob.Left)), b.Bottom, 0));
                points.Add(new Vector3d(System.Math.Max(b.Left, System.Math.Min(b.Right, ob.Right)), b.Bottom, 0));
            }
            // Parts at the frame's ends only repeat its length.
            if (points.Select(p => System.Math.Round(p.x)).Distinct().Count() > 2)
                AddDimension(part, points.ToArray(), DimPosition.Bottom, DefaultValues.subelementsdim);
        }
    }
}
