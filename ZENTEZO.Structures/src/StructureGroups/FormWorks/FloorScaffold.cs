using FeMesher;
using SectionDesigner;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    /// <summary>
    /// Formwork and props under a concrete floor; SurfaceElement is the floor it carries.
    /// </summary>
    public class FloorScaffold : FormWorkBase
    {
        internal FloorConcrete BaseFloor;
        public FloorConcrete SurfaceElement;
       
        #region ctr

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorScaffold()
        {
        }
       

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FloorScaffold(
            FloorConcrete surfaceelement, DikmeTipi tip, float bottomlocation)
        {
            // Create keeps the floor, tip and bottomlocation.
            Create(surfaceelement,tip,bottomlocation);
        }
       




        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(FloorConcrete surfaceelement, DikmeTipi tip, float bottomlocation)
        {
            // Runs the full floor analysis and reinforcement sizing on the given floor, in this
            // order: prepare, analyze, then reinforce; then keeps the floor and lays the formwork.
            ZENTEZO.Structures.Design.FloorAnalyzer floorAnalyzer = new ZENTEZO.Structures.Design.FloorAnalyzer();
            floorAnalyzer.Floor = surfaceelement;
            floorAnalyzer.PrepareAnalyzeModel();
            floorAnalyzer.Analyze();
            floorAnalyzer.CalculateReinforcement();
            SurfaceElement = surfaceelement;
            BottomLocation = bottomlocation;
            CreateFormWorkBase(surfaceelement, tip);
        }





        #endregion

        public override StructureElement ParentElement
        {
            // The floor is the parent; null until SurfaceElement is assigned.
            [MethodImpl(MethodImplOptions.NoInlining)] get { return this.SurfaceElement; }
        }

        /// <summary>
        /// The props the calculation gives: a grid of them at its spacing R each way, centred on
        /// the floor's plan (as many each way as Calculate counts), each a member standing from
        /// the formwork's base (the floor's Kalıp_BaseKot, which the calculation reaches from)
        /// up to the floor's underside.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            if (SurfaceElement?.Structure == null)
                return;
            Calculate();
            var points = SurfaceElement.Bound.GetPoints();
            double step = R / SurfaceElement.Structure.LengthScale, top = points.Min(p => p.Z) - H;
            double[] Along(System.Func<Vector3d, double> along)
            {
                double min = points.Min(along), max = points.Max(along);
                int n = (int)System.Math.Ceiling((max - min) / step - 1e-6);
                return System.Linq.Enumerable.Range(0, n).Select(i => (min + max) / 2 + (i - (n - 1) / 2.0) * step).ToArray();
            }
            var props = Along(p => p.X).SelectMany(x => Along(p => p.Y).Select(y => (StructureElement)new SteelColumn(new Vector3d(x, y, SurfaceElement.Kalıp_BaseKot), new Vector3d(x, y, top), DikmeKesitDış, DefaultMaterials.defaultsteelmaterial) { Automatic_Restrain = { Enabled = true } }));
            ElementList.AddElements(props.ToArray(), "Props");
        }

        /// <summary>
        /// Each prop's head linked to the floor's plane above it, so that the props hold the
        /// floor up in the analysis model (the floor's shells are meshed through the links' nodes).
        /// </summary>
        internal void LinkProps()
        {
            double z = SurfaceElement.Bound.GetPoints().Min(p => p.Z);
            foreach (var prop in Elements.OfType<Frame>().Where(f => f.EndNode != null))
                NodeLink.CreateNodelinkIfNot(prop.EndNode, new NodeSt(new Vector3d(prop.End.X, prop.End.Y, z)));
        }

        #region props
        /// <summary>
        /// Döşeme Kalınlığı
        /// </summary>
        public double H
        {
            // Throws if SurfaceElement is unset; the same holds for DöşemeIsmi.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SurfaceElement.GetFloorFullHeight(); }
        }

        private float bottomloc;
        public float BottomLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return bottomloc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref bottomloc, value); }
        }

        /// <summary>
        /// Döşemenin Adı
        /// </summary>
        public string DöşemeIsmi { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SurfaceElement.Name; } }



        private GeometricSection _KesitBirincil;

        /// <summary>
        /// Birincil kesit
        ///</summary>
        public GeometricSection KesitBirincil
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _KesitBirincil;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetProperty(ref _KesitBirincil, value);
            }
        }

        private GeometricSection _Kesitİkincil;

        /// <summary>
        /// İkincil kesit
        /// </summary>
        public GeometricSection Kesitİkincil
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Kesitİkincil; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _Kesitİkincil, value); }
        }

        private float _Lbk;
        public float Lbk
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Lbk; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _Lbk, value); }
        }

        private float _Lik;
        public float Lik
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Lik; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _Lik, value); }
        }

        private float _Ld;
        public float Ld
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Ld; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _Ld, value); }
        }
        #endregion

        #region Analysis

        #region Kaplama
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateSimpleMethod()
        {
            // Uses the DikmeTipi property, not the tip given to the constructor.
            var calculatesimplemethod = new FloorScaffoldSimpleMethod(SurfaceElement, DikmeTipi);
            calculatesimplemethod.Calculate();
        }




        #endregion

        #region DesignCalculations
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetDependedElements()
        {
            _dependelements = new StructureElement[] { SurfaceElement };
        }


        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void calculatekalıpload(out float g, out float q)
        {
            // Dead load is the floor's own p with a factor of 1.0, and live load is a fixed 4.0
            // with a factor of 1.0, so g == p and q == 4. Raising either factor changes the design
            // load directly.
            float gdead = p;
            var qlive = 4.0f;
            var ffg = 1.0f;
            var fgfq = 1.0f;
            g = gdead * ffg;
            q = qlive * fgfq;


        }

        #endregion

        #region PropertiyUps
        private float _p;
        /// <summary>
        /// DÜşemenin ?zg?l Y?k?
        /// </summary>
        public float p
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _p; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _p, value); }
        }

        /// <summary>
        /// DÜşemenin ?zg?l y?k? kg/m2
        /// </summary>
        public float p_kn => p / 1000;

        /// <summary>
        /// Starts at 0; Calculate sets it.
        /// </summary>
        private int _gerekliAltiskeleSayısı = 0;

        /// <summary>
        /// Gerekli alt iskele sayısı
        /// </summary>
        public int GerekliAltiskeleSayısı
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _gerekliAltiskeleSayısı; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref _gerekliAltiskeleSayısı, value); }
        }
        #endregion

        #region Calculate

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Calculate()
        {
            // Same work as CalculateSimpleMethod; the result is copied onto this scaffold.
            var calculatesimplemethod = new FloorScaffoldSimpleMethod(SurfaceElement,DikmeTipi);
            calculatesimplemethod.Calculate();
            pmax = calculatesimplemethod.Pmax;
            NdDikme = calculatesimplemethod.Dayanım;
            R = T = calculatesimplemethod.Aralık;
            GerekliAltiskeleSayısı = calculatesimplemethod.DikmeSayısı;
            // The props' outer tube, of the table's row (radius and wall).
            DikmeKesitDış = new CirclePipeSection(calculatesimplemethod.Dikme.DışÇap / 2, calculatesimplemethod.Dikme.DışEt);
        }
        #endregion

    }
}
