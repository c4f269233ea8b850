/*
 * FeStructure keeps a finite element model's nodes, free elements, shapes, groups, multi-element
 * groups and constraints in private lists, and gets them ready for analysis. Items come in through
 * the Add methods, and shapes and free elements added that way get this structure as their Parent.
 * PrepeareStructure sets the order of preparation. CreateMesh clears and remeshes every shape and
 * puts shape loads on the meshes. CreateElementNodesEtcID then numbers everything from 1, and
 * CalculateStructureNodes readies nodes, free elements and frame groups. The array properties
 * build a new array on each call, so replacing an entry in a returned array leaves the lists
 * unchanged.
 */
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Springs;
using ZENTEZO.FiniteElements.States;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Options;
using ZENTEZO.FiniteElements.Constraints;
using ZENTEZO.FiniteElements.Solvers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using CoreApi;
using FeMesher;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.FiniteElements.Shapes;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Sonlu eleman metodunda kullanılan yapı
    /// </summary>
    public partial class FeStructure : AutoSavable
    {       
        /// <summary>
        /// The parameterless form builds a secondary structure (MainStructure false) with a new
        /// default AnalysisOption. The lists are still created by the main constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FeStructure() : this(new AnalysisOption(), false) { }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeStructure(AnalysisOption analysisoption, bool mainstructure)
        {
            // Every list starts empty, so the getters and loops below can run before anything has
            // been added.
            nodlar = new List<NodeFE>();
            elements = new List<FiniteElement>();
            shapes = new List<Shape>();
            grouplist = new List<FiniteElementGroup>();
            multielementgroup = new List<MultiElementGroup>();
            groupelements = new List<FiniteElement>();
            constarints = new List<Constraint>();
            AnalysisOption = analysisoption;
            MainStructure = mainstructure;
            LoadManager = new LoadManager();
        }

        /// <summary>
        /// Analiz tipi bilgisi
        /// </summary>
        public AnalysisOption AnalysisOption { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Global serbestlik derecelerinin tipi
        /// </summary>
        public FreedomType[] FreedomInfo { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Statik yüklemeyi ele alan sınıf
        /// </summary>
        public LoadManager LoadManager { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Model içideki teorik şekiller
        /// </summary>
        public Shape[] Shapes { [MethodImpl(MethodImplOptions.NoInlining)] get => shapes.ToArray(); }

        /// <summary>
        /// Sonlu eleman sisteminde oluşan bütün  elemanlar
        /// </summary>
        /// <returns>Modeldeki elemanlar</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FiniteElement[] GetElementsAll() {

            // Free elements come first, then each shape's Meshes in shape order. This order
            // decides the element IDs given by CreateElementNodesEtcID. OfType also drops null
            // entries from the free element list.
            return elements.OfType<FiniteElement>().Concat(shapes.SelectMany(t => t.Meshes)).ToArray();
        }
        /// <summary>
        /// Modelde sonlu eleman ve şekillerin dışında oluşan yapısal elemanlar(çubuk ve kabuk
        /// </summary>
        public FiniteElement[] Elements { [MethodImpl(MethodImplOptions.NoInlining)] get => elements.OfType<FiniteElement>().ToArray(); }
 
        public MultiElementGroup[] MultiElementGroups { [MethodImpl(MethodImplOptions.NoInlining)] get => multielementgroup.ToArray(); }
        
        /// <summary>
        /// OfType leaves out null entries, so the node count can be smaller than the list's count.
        /// </summary>
        public NodeFE[] Nodes { [MethodImpl(MethodImplOptions.NoInlining)] get => nodlar.OfType<NodeFE>().ToArray(); }
        public Constraint[] Constarints { [MethodImpl(MethodImplOptions.NoInlining)] get => constarints.OfType<Constraint>().ToArray(); }

        /// <summary>
        /// Only shapes are cleared. Free elements, nodes and constraints keep their assignments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearAutomaticAssignment()
        {
            foreach (var item in shapes)
            {
                item.ClearAutomaticAssignment();
            }


           
        }
        /// <summary>
        /// Geometri içerisindeki sonlu elemanlara kimlik ataması
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateElementNodesEtcID()
        {
            // Each counter is raised before use, so every kind of ID starts at 1.
            int elementid = 0;
            int NodeID = 0;
            int constID = 0;
            int groupID = 0;
            int multigroupID = 0;
            
            // The items are read once into arrays before numbering starts, and the loops then run
            // over these arrays.
            var allelelman = GetElementsAll();
            var allnodes = Nodes;
            var allconstarint = Constarints;
            var allgroup = grouplist;
            var extramgrp = GetExtraMultigGroup();


            // Example: two free elements, then one shape with three meshes, get IDs 1 to 5, and
            // the first extra group gets 6.
            foreach (var item in allelelman.Concat(extramgrp)) { elementid++; item.ID = elementid; }
            foreach (var item in allnodes) { NodeID++; item.NodeId = NodeID; }
            foreach (var item in allconstarint) { constID++; item.ID = constID; }
            foreach (var item in allgroup) { groupID++; item.ID = groupID; }
            // The model's own multi-element groups are numbered first, then the extra groups that
            // are MultiElementGroup. Such an extra group carries both an element ID and a
            // multi-group ID.
            foreach (var item in multielementgroup.Concat(extramgrp.OfType<MultiElementGroup>())) { multigroupID++; item.ID = multigroupID; }


        }
        /// <summary>
        /// Renumbers only the nodes, from 1, the same way as the node step of
        /// CreateElementNodesEtcID. CreateNodeConnectedElements numbers them from 0, so the last of
        /// these to run decides the node IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNodesNumber() {
            int NodeID = 0;
            var allnodes = Nodes;
            foreach (var item in allnodes) { NodeID++; item.NodeId = NodeID;    }
        
        }
        /// <summary>
        /// Every shape drops its own mesh. For a SurfaceShape this also clears SurfaceFrames.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearMesh()
        {
            foreach (var item in shapes)
            {
                item.ClearMesh();
            }
        }
        /// <summary>
        /// Şekillere mesh atıyor
        /// Default olarak üzerine yük atar
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(bool distrubuteloads=true)
        {
            // All shapes are cleared before any of them is meshed again.
            ClearMesh();
            foreach (var item in shapes)
            {
                item.CreateMesh();
                
            }

            // Loads are placed in a second pass, only after every shape has its mesh. Passing
            // false leaves the new meshes without the shapes' loads.
            if(distrubuteloads==true)
            foreach (var item in shapes)
            {
               item.AssignLoad();

            }
        }
        /// <summary>
        /// Modeldeki nodlar için gereklş duları toprla1
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateStructureNodes()
        {
            // Nodes are prepared first, then free elements take their nodes, and then frame groups
            // are prepared.
            var nodes = Nodes;
            foreach (var item in nodes)item.PrepeareToCalculate();
            foreach (var item in elements.OfType<FreeFE>()) item.AssignNode();
            // Only frame groups from the model's own multi-element groups are included. The extra
            // groups from GetExtraMultigGroup are not prepared here.
            foreach (var item in MultiElementGroups.OfType<FrameGroup>()) item.PrepeareForCalculation(Parameters.RigidFE.UpvektorateBeta0NoktalarıAyrılsın);
            
            
        }

        /// <summary>
        /// Nodlara baglı elemanlar
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateNodeConnectedElements()
        {
            // Node IDs here start at 0 and follow the nodlar list order, unlike the 1-based
            // numbering in CreateElementNodesEtcID.
            int index = 0;
            foreach (var item in nodlar) item.NodeId = index++;
            foreach (var item in GetElementsAll())
            {
                  // Each element is added to the ConnectedElemenets of each node that is a NodeFE.
                  // Other node types are skipped, and a node without the list throws
                  // ElementGeometryException naming the element.
                  foreach (var itm in item.Nodes)
                {
                   var nd=  itm as NodeFE;
                    if (nd == null)
                    {
                    }
                    else
                    {
                        if (itm.ConnectedElemenets == null) throw new ElementGeometryException( item, "Elemanlarınız üzerinde uygun nodlar eksik");
                         nd.ConnectedElemenets.Add(item);
                    }
                }
                // An element that also holds a node of its own (INodeFEContain) is added to that
                // node's list as well, with the same check.
                if (item is INodeFEContain) 
                {
                    var el = item as INodeFEContain;
                    foreach (var itm in new[] { el.NodeFE })
                    {
                        var nd = itm as NodeFE;
                        if (nd == null)
                        {
                        }
                        else
                        {
                            if (itm.ConnectedElemenets == null) throw new ElementGeometryException(item,"Elemanlarınız üzerinde uygun nodlar eksik");
                            nd.ConnectedElemenets.Add(el);
                        }
                      
                    }
                }
            }
        }
        /// <summary>
        /// Statik analize hazırlıyor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PrepeareStructure()
        {
            #region id atamaları ve mesh oluşturma 

            
            // Meshing has to come first, because the ID step numbers the mesh elements through
            // GetElementsAll. CreateMesh runs here with load distribution on.
            CreateMesh();
            CreateElementNodesEtcID();

            #endregion
            #region nod yayları
            CalculateStructureNodes();
            #endregion
            


        }
        /// <summary>
        /// Modeldeki yük tipi otomatik yapılacak mı?
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateAutomaticLoad()
        {
            // Only shapes with Automaticloadbool set create loads, and they put them into this
            // structure's LoadManager.
            foreach (var item in shapes)
            {
                if(item.Automaticloadbool)
                item.CreateAutomaticLoad(LoadManager);
            }
        }

        /// <summary>
        /// Sonlu eleman modeline Nod atar
        /// </summary>
        /// <param name="nods">Nodlar</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNode(params NodeFE[] nods) { this.nodlar.AddRange(nods); }
        /// <summary>
        /// Sonlu eleman modeline NodContain elman ekler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNode(params INodeFEContain []nods) { this.nodlar.AddRange(nods.Select(x => x.NodeFE)); }
        /// <summary>
        /// Sonlu eleman modeline sonlu eleman ekleme
        /// </summary>
        /// <param name="elements">Çubuk, kabuk elemanlar</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFiniteElements(params FiniteElement[] elements) { this.elements.AddRange(elements); foreach (var item in elements) item.Parent = this; }
        /// <summary>
        /// Shapes get this structure as Parent. Groups and constraints added by the methods below
        /// get no Parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddShapes(params Shape[] shapes) { this.shapes.AddRange(shapes); foreach (var item in shapes) item.Parent = this; }
        /// <summary>
        /// Sonlu eleman modeline dzenli gruplar ekleme
        /// </summary>
        /// <param name="groups">Düzenli gruplar</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFiniteElementGroups(params FiniteElementGroup[] groups) { this.grouplist.AddRange(groups); }
        /// <summary>
        /// Sonlu eleman modeline düzenli olmayan gruplar ekler
        /// </summary>
        /// <param name="groups">Düzenli olmayan çubuk gruplarıdır</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFiniteMultiElementGroups(params MultiElementGroup[] groups) { this.multielementgroup.AddRange(groups); }
        /// <summary>
        /// Sonlu eleman modeline eleman ekler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(params IContainFeElements[]elements) { this.elements.AddRange(elements.Cast<FiniteElement>()); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddElements(params BaseFeObject[] els)
        {
            // The branch is chosen from the array's element type, not from each item's type. A
            // Shape[] passed in goes to AddShapes, but an array typed as BaseFeObject[] matches
            // neither test, so nothing is added.
            Type tip = els.GetType().GetElementType();
            if (typeof(FiniteElement).IsAssignableFrom(tip) ||
                typeof(IContainFeElements).IsAssignableFrom(tip))
            {
                this.AddFiniteElements(els.Cast<FiniteElement>().ToArray());
            }    
            else if (typeof (Shape).IsAssignableFrom(tip))
            {
                this.AddShapes(els.Cast<Shape>().ToArray());
            }

        }

        /// <summary>
        /// Sonlu eleman modeline constraint ekler
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddConstarint(params Constraint[] constrains) { this.constarints.AddRange(constrains); }

        /// <summary>
        /// Surface shapes whose ContainSnowLoad is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceShape[] GetSnowLoadSurface()
        {
            return Getshapes(true, false);
        }
        /// <summary>
        /// Surface shapes whose ContainWindLoad is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SurfaceShape[] GetWindLoadSurface()
        {
            return Getshapes(false, true);
        }



        /// <summary>
        /// With the first flag set, the snow list is returned. Otherwise, with the second flag set,
        /// the wind list is returned. With neither set, it throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private SurfaceShape[] Getshapes(bool karyüküolan, bool rüzgaryüküolan)
        {
            List<SurfaceShape> kar = new List<SurfaceShape>();
            List<SurfaceShape> kat = new List<SurfaceShape>();

            foreach (var item in Shapes)
                if (item is SurfaceShape)
                {

                    var plane = item as SurfaceShape;
                    // When snow is asked for, continue runs for every surface and skips the wind
                    // test, so one call never fills both lists.
                    if (karyüküolan)
                    {
                        if (plane.ContainSnowLoad)
                            kar.Add(item as SurfaceShape); continue;
                    }
                    if (rüzgaryüküolan)
                    {
                        if (plane.ContainWindLoad)
                            kat.Add(item as SurfaceShape);
                    }
                }
            if (karyüküolan)
            {
                return kar.ToArray();
            }
            if (rüzgaryüküolan)
            {
                return kat.ToArray();
            }
            throw new Exception("Hiçbir şeye uymuyor");
        }
    }
}
