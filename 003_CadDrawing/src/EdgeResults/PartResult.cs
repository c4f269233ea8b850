using ZENTEZO.SolidL;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using System.Linq;

namespace CadDrawing.EdgeResults
{
    /// <summary>
    /// Edges of one part in one drawing.
    /// </summary>
    public class PartResult
    {
        DrawingBase parentdrawing;
        public DrawingBase ParentDrawing { get { return parentdrawing; } set { parentdrawing = value; } }

        public object ParentObject;

        public Edge[] Edges;

        /// <summary>
        /// Starts with an empty edge array, which CreateCopy relies on before it replaces the
        /// edges.
        /// </summary>
        internal PartResult()
        {
            InitializeEdges();
        }
        void InitializeEdges()
        {
            Edges = new Edge[0];
        }

  

        /// <summary>
        /// This constructor sets only ParentObject and leaves Edges unset.
        /// </summary>
        public PartResult(EdgeResultsGroup solidresult)
        {
this.ParentObject = solidresult.ParentObject;
            this.Edges = solidresult.Results.ToArray();
        }

        /// <summary>
        /// Edges are copied one by one, ParentObject is shared rather than copied, and
        /// ParentDrawing is not carried over.
        /// </summary>
        /// <summary>
        /// The pieces of the edges inside the bound's screen rectangle, or null when none is.
        /// </summary>
        public PartResult Clip(DrawingBound bound)
        {
            var clipped = new System.Collections.Generic.List<Edge>();
            foreach (var e in Edges)
            {
                if (!bound.ClipLine(e.P1, e.P2, out var r1, out var r2))
                    continue;
                var c = e.CreateCopy();
                c.P1 = new Vector3d(r1.x, r1.y, e.P1.z);
                c.P2 = new Vector3d(r2.x, r2.y, e.P2.z);
                clipped.Add(c);
            }
            if (clipped.Count == 0)
                return null;
            return new PartResult { ParentObject = ParentObject, ParentDrawing = ParentDrawing, Edges = clipped.ToArray() };
        }

        public PartResult CreateCopy()
        {
            var pr = new PartResult();
            pr.ParentObject = ParentObject;
            pr.Edges = Edges.Select(t => t.CreateCopy()).ToArray();
            return pr;
        }
    }
}
