using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.FiniteElements;
using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.SurfaceElements.Edges;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.StructureElements;
using CoreApi;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Edge = ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.Edge;

namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    /// <summary>
    /// Bütün yüzey elemanları için ortak metotları ve mülkiyetleri barındırır. 
    /// </summary>
    public abstract partial class SurfaceElement : StructureElement
    {
        /// <summary>
        /// The base version builds no load distribution model and returns null; derived surfaces
        /// may override it.
        /// </summary>
        public virtual Structure CreateLoadDistrubutemodel()
        {
            return null;
        }

        /// <summary>
        /// Eğer varsa yüzeylerin dış çizgisi.
        /// </summary>
        public Wire Bound
        {
            get;
            set;

        }

        /// <summary>
        /// Yüzeylerin iç deliklerinin geometric bilgisi.
        /// </summary>
        public Wire[] Holes
        {
            get;
            set;
        }


       
        /// <summary>
        /// Sonlu elemann formulasyonundan sonra sonuç istendiğinde sonuçları hesaplayan bilgileri toplar.
        /// </summary>
        public override void UpdateForUpdater()
        {

        }

        /// <summary>
        /// Yüzeyin altta kalan çizgisini bulur.
        /// </summary>
        /// <returns></returns>
        public Edge FindBottomEdge()
        {
            return null;
        }

        /// <summary>
        /// Yüzeyin üstte kalan çizgisini bulur.
        /// </summary>
        /// <returns></returns>
        public Edge FindTopEdge()
        {
            return null;
        }


        /// <summary>
        /// (Uygulamadı.)
        /// </summary>
        public override void SetNodeConstraints(NodeConstraintsMode constraints)
        {

        }



        public void FindTopAndBottomEdge(out Edge edgetop, out Edge edgebottom)
        {
            edgetop = null;
            edgebottom = null;
        }

        public void EliminateEdgeOnConstraint()
        {
            // A surface without an outer bound is left untouched here, and its holes are not
            // visited either.
            if (Bound == null)
                return;
            foreach (var item in Bound.edges)
            {
                item.EliminateEdgeOnConstaint();

            }
        }


        /// <summary>
        /// Elemana ait bütün kenarları verir.
        /// </summary>
        /// <returns></returns>
        public Edge[] GetAllEdges()
        {
            // The bound's edges first, then each hole's (EdgeConstraint.EdgeIndex counts them so).
            if (Bound == null) return new Edge[0];
            return Bound.edges.Concat(Holes.SelectMany(h => h.edges)).ToArray();
        }



        /// <summary>
        /// Elamana ait sınır çizgisi noktaları ile deliklerdeki noktaları verir.
        /// </summary>
        /// <returns></returns>
        protected NodeSt[] GetBoundNodes()
        {
            // Holes are only collected when an outer bound exists. Each edge adds both its start
            // and its end node, so a node shared by two edges appears twice in the result.
            List<NodeSt> retnode = new List<NodeSt>();
            if (this.Bound != null)
            {
                NodeSt[] aslk = this.Bound.GetWireNodes();
                retnode.AddRange(aslk);
                foreach (var item in this.Holes)
                {
                    var ltsn = item.GetWireNodes();
                    retnode.AddRange(ltsn);
                }
            }
            return retnode.ToArray();
        }

        /// <summary>
        /// Links every wire and edge back to its owner and marks which wire is the outer one. It
        /// must run after Bound and Holes are assigned, or the edges keep the parent of their
        /// previous wire.
        /// </summary>
        private void assingparent()
        {
            if (Bound != null)
            {
                Bound.parentelement = this;
                for (int i = 0; i < Bound.edges.Count; i++)
                {
                    Bound.edges[i].parent = Bound;
                }
                // IsBound is true only for the outer wire and false for every hole; code that
                // tells the two apart relies on this flag.
                Bound.IsBound = true;
            }
            if (Holes != null)
            {
                foreach (var item in Holes)
                {
                    item.parentelement = this;

                    for (int i = 0; i < item.edges.Count; i++)
                    {
                        item.edges[i].parent = item;
                    }
                    item.IsBound = false;
                }
            }
        }


        /// <summary>
        /// kapalı eleman oluşturur.
        /// </summary>
        /// <param name="holes"></param>
        public SurfaceElement(params Wire[] holes)
        {
            // A null holes array is replaced by an empty one, so the loops over Holes elsewhere
            // never meet null after construction.
            if (holes == null)
                holes = new Wire[0];
            this.Bound = null;
            this.Holes = holes;
            assingparent();
        }

        public SurfaceElement(Wire bound, params Wire[] holes)
        {
            // Same null guard as the bound-less constructor.
            if (holes == null)
                holes = new Wire[0];
            this.Bound = bound;
            this.Holes = holes;
            assingparent();
        }

        /// <summary>
        /// Yüzeyin plane uzayında modellenmesi gerekip gerekmediğini bilmek için kullanılır.
        /// </summary>
        public virtual bool IsEliminateRigitMesh
        {
            get { return true; }
        }

        /// <summary>
        /// Fe sol sürgünde kullanılan satıh bilgisi.
        /// </summary>
        /// <returns></returns>
        internal virtual SolidFaceBrep GetBrepface(bool addhole = true)
        {
            // The outer wire goes in first and the holes follow it, so the face reads the first
            // wire as its outer loop. Passing addhole as false gives the face of the bound alone.
            List<Curves3dBase> wires = new List<Curves3dBase>();
            if (Bound != null)
            {
                wires.Add(Bound.Curve);
            }
            if (Holes != null && addhole)
            {
                foreach (var item in Holes)
                {
                    wires.Add(item.Curve);
                }
            }
            return new SolidFaceBrep(wires.ToArray());
        }

        #region surface

        /// <summary>
        /// Noktaların en yakın uzaklıklarını sıfırlar.
        /// </summary>
        public void ClearNearstPoints()
        {
            // Holes is walked without a null check; this relies on the constructors and Regenerate
            // never leaving it null.
            foreach (var item in Holes)
            {
                item.ClearNearestPoints();
            }

            if (Bound != null)
            {
                Bound.ClearNearestPoints();
            }

        }

        /// <summary>
        /// Yüzey bilgilerini hesaplar.
        /// </summary>
        /// <param name="startpoints"></param>
        /// <param name="endpoints"></param>
        /// <param name="origin"></param>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        public void calculateedges2d(out Vector2d[] startpoints, out Vector2d[] endpoints, out Vector3d origin, out Vector3d v1,
            out Vector3d v2)
        {
            // Holes and bound are all projected onto the plane of the outer bound. The hole edges
            // come first and the bound edges last, and startpoints[i] and endpoints[i] always
            // belong to the same edge.
            List<Vector2d> fp1 = new List<Vector2d>();
            List<Vector2d> fp2 = new List<Vector2d>();
            ModelCore.CalculateEdges2d(Bound, out var originbound, out var v1bound, out var v2bound);
            foreach (var item in Holes)
            {
                foreach (var edge in item.edges)
                {
                    var p = new Vector3d[] { edge.StartLocation, edge.EndLocation };
                    var p1 = ModelCore.TranslateToGlobalPlaneForSnapPlaneObjects(originbound, v1bound, v2bound, p);
                    fp1.Add(new Vector2d(p1[0].X, p1[0].Y));
                    fp2.Add(new Vector2d(p1[1].X, p1[1].Y));

                }
            }
            // Bound must not be null here, because its plane is the reference for every projected
            // point.
            foreach (var edge in Bound.edges)
            {
                var p = new Vector3d[] { edge.StartLocation, edge.EndLocation };
                var p1 = ModelCore.TranslateToGlobalPlaneForSnapPlaneObjects(originbound, v1bound, v2bound, p);
                fp1.Add(new Vector2d(p1[0].X, p1[0].Y));
                fp2.Add(new Vector2d(p1[1].X, p1[1].Y));

            }
            startpoints = fp1.ToArray();
            endpoints = fp2.ToArray();
            origin = originbound;
            v1 = v1bound;
            v2 = v2bound;

        }

        #endregion

        #region constraint

        public SurfaceEdgeConnectivityModel[] LastEdgeModels { get; set; }
        public List<EdgeConstraint> Constraints { get; } = new List<EdgeConstraint>();
        #endregion


        /// <summary>
        /// Eleman diğerini kesebiliyor mu ?
        /// </summary>
        /// <param name="testelement"></param>
        /// <returns></returns>
        public virtual bool IsFeaCutable(StructureElement testelement)
        {
            return true;
        }

        /// <summary>
        /// Elemana ait donatı bilgilerini alır.
        /// </summary>
        /// <returns></returns>
        public virtual SurfaceRebarInfo CalculateRebarInfo()
        {
            return null;
        }

        /// <summary>
        /// Sınırdaki delikleri yeneden oluşturur.
        /// </summary>
        /// <param name="holes"></param>
        public void Regenerate(params Wire[] holes)
        {
            // The parent links are refreshed before the children are regenerated, so the children
            // already see the new wires.
            Holes = holes;
            assingparent();
            RegenerateChilds();
        }

        /// <summary>
        /// Sınırdaki delikleri ve dış çizgiyi  yeneden oluşturur.
        /// </summary>
        /// <param name="bound"></param>
        /// <param name="holes"></param>
        public void Regenerate(Wire bound, params Wire[] holes)
        {
            // Replaces both wires and then relinks them in the same order as the single-argument
            // overload.
            Bound = bound;
            Holes = holes;
            assingparent();
            RegenerateChilds();
        }






        #region offset
        /// <summary>
        /// Offset modundaki nodlarla birleşmelerle tam modlardaki modelleri düzler eğer elemanlar edge bağlantılı ise nodlarda
        /// inheritikia devam eder.
        /// </summary>
        /// <param name="plane"></param>
        public virtual void Aling(PlaneD plane)
        {

        }

        /// <summary>
        /// plane transform sonucunda tam pozisyonda ve z = 0 daki
        /// noktaları elde eder.
        /// </summary>
        /// <returns></returns>
        public void calculatepoints(out Vector3d[] boundpoints, out Vector3d[][] holepoints)
        {

            if (this.Bound != null)
            {
                boundpoints = this.Bound.GetPoints();
            }
            else
            {
                boundpoints = null;
            }
            // Gets one entry per hole, in the same order as Holes; boundpoints stays null when
            // there is no outer bound.
            holepoints = new Vector3d[this.Holes.Length][];

            for (int i = 0; i < holepoints.Length; i++)
            {
                holepoints[i] = this.Holes[i].GetPoints();
            }


        }

        #endregion

        #region helpers


        #region surface



        /// <summary>
        /// Normali verilmiş elemanları global uzayda çıktı olarak verir.
        /// eğer bir frame burada verilmiş ise normale göre offset davranıyor.
        /// </summary>
        /// <param name="forcedir"></param>
        /// <param name="frames"></param>
        public void Aling(Vector3d forcedir, params Frame[] frames)
        {

        }


        public void Aling(Vector3d forcedir, params Vector3d[] locations)
        {

        }
        #endregion

        #region boyut değiştirme

        #region add or remove hole
        /// <summary>
        /// Mevcut deliklere ilave delikler oluşturur ve yüzey güncellemesini yapar.
        /// </summary>
        /// <param name="holes"></param>
        public void AddHole(params Wire[] holes)
        {
            // Each new hole is given this element as parent before it joins the list. The existing
            // holes keep their order and the new ones are appended.
            foreach (var item in holes)
            {
                item.parentelement = this;
            }
            this.Holes = this.Holes.Concat(holes).ToArray();

            RegenerateChilds();
        }


        /// <summary>
        ///  Mevzcut deliklerden bazılarını siler.
        /// </summary>
        /// <param name="holes"></param>
        public void RemoveHole(params Wire[] holes)
        {
            // Holes are matched with Contains, and the remaining holes keep their order.
            Holes = Holes.Where(x => !holes.Contains(x)).ToArray();
            RegenerateChilds();
        }
        #endregion



        #endregion




        #region editing

        public void RegenerateSketchEdgeEntity()
        {

        }

        public void DeleteSketchEdgeEntity()
        {

        }
        #endregion
        #endregion

        #region copying

        public override ICopyObject CreateCopy(CopyData data)
        {
            SurfaceElement newelement;
            // The copy has this element's type; its bound and holes are copies of this element's
            // wires moved by the copy data.
            var outerbound = Bound.CreateCopy();
            outerbound.TransForm(data);
            var innerbounds = Holes.Select(x => x.CreateCopy()).ToArray();
            foreach (var item in innerbounds)
            {
                item.TransForm(data);
            }
            newelement = (SurfaceElement)Activator.CreateInstance(GetType());
            newelement.Regenerate(outerbound, innerbounds);
            CopyMeshProperties(this, newelement);
            return newelement;
        }

        public override StructureElement CreateCopyProperties()
        {
            SurfaceElement copy = null;
            // The copy has this element's type. Only the outer bound is copied, and the holes are
            // not passed to the new element.
            copy = (SurfaceElement)Activator.CreateInstance(GetType());
            if (Bound != null)
            {
                copy.Regenerate(Bound.CreateCopy());
            }
            if (copy == null)
            {
                throw new Exception();
            }
            copy.autosaves = new List<AutoSavable>();
            var elementtobeadded = CopyMeshProperties(copy, this).ToList();
            // A constraint is carried over only when none of its nodes are among the nodes
            // returned by CopyMeshProperties.
            foreach (var item in Constraints)
            {
                if (!item.Nodes.Intersect(elementtobeadded).Any())
                {
                    copy.Constraints.Add(item);
                }
            }
            return copy;
        }

        #endregion


        #region moving
        public override void Move(CopyData data)
        {
        }

        [Browsable(false)]
        public override MoveInfo MoveInfo
        {
            get
            {
                // Without a gravity center the default move info is used; otherwise the move tool
                // stands at the gravity center, facing along the surface normal.
                if (GetGravityCenter() == null)
                {
                    return new MoveInfo(this);
                }

                var origin = GetGravityCenter();

                return new MoveInfo(origin.Position, this, origin.Position)
                {
                    Translation = CalculateNormal()
                };
            }
        }


        /// <summary>
        /// Returns the normalized plane of the element.
        /// </summary>
        public virtual Vector3d CalculateNormal()
        {
            var plane = GetPlane();

            var normal = plane.Normal.Normalize();
            return normal;

        }
        #endregion

        internal override void ReplaceNode(NodeSt oldnod, NodeSt newnode)
        {
        }



        #region loading

        /// <summary>
        /// The surface's load settings, as its editor sets them: snow and wind on, wind from each
        /// side on, no loads until given.
        /// </summary>
        public bool IsSnowLoad { get; set; } = true;
        public bool IsWindLoad { get; set; } = true;

        public virtual float DeadLoad { get; set; }
        public float LiveLoad { get; set; }

        public bool iswindx { get; set; } = true;
        public bool iswindeksix { get; set; } = true;
        public bool iswindy { get; set; } = true;
        public bool iswindeksiy { get; set; } = true;

        public float windx { get; set; }
        public float windeksix { get; set; }
        public float windy { get; set; }
        public float windeksiy { get; set; }
        #endregion

        #region otherconnections

        public virtual bool IsFrameConnectable(Frame frame)
        {
            return true;
        }

        #endregion

        public override Model GetModel()
        {
            return null;
        }


        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        #region drawing
        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }
        #endregion



        public override void DeleteConnectivityInfo()
        {
            base.DeleteConnectivityInfo();
            foreach (var item in Holes)
            {
                item.DeleteConnectivityInfo();
            }
            if (Bound != null)
            {
                Bound.DeleteConnectivityInfo();
            }
        }

        public List<NodeSt> MidNodes
        {
            get
            {
                // Mid nodes are not kept on the element: every call gets a new empty list, so
                // adding to it changes nothing on the element.
                return new List<NodeSt>();

            }
        }

        public virtual float FeThickness
        {
            get
            {
                return 0;
            }
        }

        public virtual SurfaceAlignment GetSurfaceAligment()
        {
            return default;
        }
        protected override void DisconnectElementInner()
        {
        }



        protected void SetEdgeNodes(bool isnewnodecreate)
        {
            // Bound and holes are handled the same way; isnewnodecreate is passed on to each edge
            // unchanged.
            if (Bound != null)
                Bound.CreateEdgeStartAndNode(isnewnodecreate, this);
            if (Holes != null)
            {
                foreach (var item in Holes)
                {
                    item.CreateEdgeStartAndNode(isnewnodecreate, this);
                }
            }
        }

        internal override void RemoveUnusedNodes()
        {
        }

        /// <summary>
        /// iki element arasındaki edge bağlantısını belli eder.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public override bool IsConnectedFromNode(StructureElement element)
        {
            return false;
        }

        public override bool IsConnectedFromNode(Type element)
        {
            return false;
        }

        public override void CreateLoads()
        {

        }
        /// <summary>
        /// The same element wit edge of nodes. Shallow Copy.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public override bool IsSame(StructureElement element, SameMode mode)
        {
            // Two surfaces match only when they have the same exact type, equal thickness and a
            // non-null bound each. Their bound start and end nodes must then match either in the
            // same order or reversed.
            if (element is SurfaceElement px && px.FeThickness == FeThickness && px.GetType() == GetType() && px.Bound != null && Bound != null)
            {
                var s11 = Bound.startnode.IsSame(px.Bound.startnode, 0.001);
                var s12 = Bound.endnode.IsSame(px.Bound.endnode, 0.001);

                var s21 = Bound.startnode.IsSame(px.Bound.endnode, 0.001);
                var s22 = Bound.endnode.IsSame(px.Bound.startnode, 0.001);
                if ((s11 && s12) || (s21 && s22))
                {
                    return true;
                }
            }
            return false;

        }
        #region simplemeshes
        protected SurfaceShape CreateMeshLoadShape()
        {
            return null;
        }
        #endregion

    }
}
