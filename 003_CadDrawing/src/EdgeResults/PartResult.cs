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
            this.ParentObject = solidresult.parentobject;
        }

        /// <summary>
        /// Edges are copied one by one, ParentObject is shared rather than copied, and
        /// ParentDrawing is not carried over.
        /// </summary>
        public PartResult CreateCopy()
        {
            var pr = new PartResult();
            pr.ParentObject = ParentObject;
            pr.Edges = Edges.Select(t => t.CreateCopy()).ToArray();
            return pr;
        }
    }
}
