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
                // The model points move with the drawn ends, at the same fraction of the edge.
                var d = new Vector2d(e.P2.x - e.P1.x, e.P2.y - e.P1.y);
                double len2 = Vector2d.Dot(d, d);
                double T(Vector2d r) => len2 == 0 ? 0 : Vector2d.Dot(r - new Vector2d(e.P1.x, e.P1.y), d) / len2;
                double t1 = T(r1), t2 = len2 == 0 ? 1 : T(r2);
                var c = e.CreateCopy();
                c.P1 = e.P1 + (e.P2 - e.P1) * t1;
                c.P2 = e.P1 + (e.P2 - e.P1) * t2;
                c.P1Real = e.P1Real + (e.P2Real - e.P1Real) * t1;
                c.P2Real = e.P1Real + (e.P2Real - e.P1Real) * t2;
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
