/*
 * Models an edge that collapses to a single point. The curve, the edge point list and any copy are
 * all rebuilt from StartLocation, and meshing adds nothing. Copying properties from another edge
 * gives this edge new node objects at that edge's positions and rebuilds its drawing. TransForm
 * moves both nodes to the transformed start position and wipes their stored results and regions.
 */
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements.Edges
{
    /// <summary>
    /// Yüzeye vidalanması gereken cıvataları modellemeye izin verir.
    /// Bundan oluşturulan bir başlangıç ve bitiş nodu her zaman bulunur.
    /// </summary>
    public partial class EdgePoint : Edge
    {
        internal EdgePoint()
        {

        }

        public EdgePoint(PointCurve pocurve)
        {
            // The point is passed to CreateFromLine as a one-element line.
            CreateFromLine(new Vector3d[] { pocurve.Position });
        }

        /// <summary>
        /// Always reports closed, whatever the node positions are.
        /// </summary>
        public override bool IsClose => true;

        public override Vector3d StartLocation
        {
            get
            {
                return startnode.position;
            }
        }

        public override Vector3d EndLocation
        {
            get
            {
                return endnode.position;
            }
        }

        /// <summary>
        /// kenarların space uzayındaki karşılıklarını oluşturur.
        /// </summary>
        /// <returns></returns>
        public override Curves3dBase CreateCurve()
        {
            return new PointCurve(StartLocation);
        }

        public override Vector3d[] GetEdgePoints(FeMesher.MeshCreateInfo info)
        {
            // The mesher settings are ignored, so a point edge always yields exactly one point and
            // never subdivides.
            return StartLocation.MakeArray();
        }
        public override Vector3d[] GetEdgePoints()
        {

            return StartLocation.MakeArray();
        }

        /// <summary>
        /// Verilmiş noktaları bu edee kopyalar ve tekli mesh oluşturur.
        /// </summary>
        /// <param name="ed"></param>
        public override void GetPrroperty(Edge ed)
        {
            // The positions are written into the current nodes first, and then those nodes are
            // swapped for new NodeSt objects at the same positions, so this edge shares no node
            // object with ed afterwards.
            startnode.position = ed.startnode.position;
            endnode.position = ed.endnode.position;
            CreateFromLine(ed.GetEdgePoints());

            this.startnode = new NodeSt(ed.startnode.position);

            this.endnode = new NodeSt(ed.endnode.position);

            // Rebuilds the drawing geometry after the node objects have been replaced.
            edgedrawer.RegenerateBrep();
        }

        public override void MeshEdges(SurfaceElement stel)
        {
        }

        public override void TransForm(CopyData data)
        {
            // StartLocation reads startnode before the assignment, so both nodes land on the
            // transformed old start position.
            startnode.position = endnode.position = StartLocation.TransformPosition(data.t);


            // New resultant objects drop any load results gathered at the old position, and the
            // region lists are emptied for the same reason.
            this.startnode.resultant = new ZENTEZO.FiniteElements.ResultantLoadForce();
            this.endnode.resultant = new ZENTEZO.FiniteElements.ResultantLoadForce();

            this.startnode.regions.Clear();
            this.endnode.regions.Clear();
            GetEdgePoints();
        }
    
        internal override Edge CreateCopy()
        {
            return new EdgePoint(new PointCurve(StartLocation));
        }
    }
}
