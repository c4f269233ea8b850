/*
 * Defines FoundationSingle, a structure element that takes part in the foundation, anchorage and
 * rebar-parent contracts through its base class and three interfaces. Each member answers with a
 * fixed value. Numeric getters return 0, reference getters return null, the shape and element-type
 * getters return their type's default, and boolean queries return true. Setters, constructors and
 * void methods leave the object's observable state unchanged. As a result, no result depends on
 * arguments, on earlier calls or on call order, and every member is marked NoInlining so the JIT
 * keeps each body as a separate call.
 */
using ZENTEZO.Drawing;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Enums;
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.SectionD.Enums;
using ZENTEZO.SectionD.Models;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.CopyOperations.Copies;
using ZENTEZO.Structures.DrawingAndGraphicOperations.Options;
using ZENTEZO.Structures.EntityExtensions;
using ZENTEZO.Structures.ErrorInfos;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.MyZENTEZOObjects;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.Operation;
using ZENTEZO.Structures.StructureElements.Beams;
using ZENTEZO.Structures.StructureElements.Core;
using ZENTEZO.Structures.StructureElements.Core.Interfaces;
using ZENTEZO.Structures.StructureElements.Foundation.FiniteElement;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Plates;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Nodes;
using ZENTEZO.SolidL.Polyhedra;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using Vector3d = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.StructureElements.Foundation
{
    #region Foundation Single
    /// <summary>
    /// Sits in the StructureElement hierarchy, so it can be passed to any code that expects
    /// IFoundation, IAncharableObject or IRebarParent. Through those contracts it reports the fixed
    /// values described on each member below.
    /// </summary>
    public class FoundationSingle : StructureElement, IFoundation, IAncharableObject, IRebarParent
    {
        #region Consturctors

        /// <summary>
        /// Does no work beyond the base-class construction, so every property reads its fixed value
        /// straight after the object is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSingle()
        {

        }
        /// <summary>
        /// The supplied node is neither stored nor inspected, so null is accepted and Nodes still
        /// returns null afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSingle(NodeSt node)
        {
            
        }

        #endregion

        #region Boolean Operations
        /// <summary>
        /// Reports that bolt anchor holes may be cut into this element, whatever its shape or size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool IsBoltAnchorHoleCutable()
        {
            return true;
        }

        /// <summary>
        /// Reports availability for steel assembly unconditionally, so any filter built on this
        /// check keeps every FoundationSingle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }
        #endregion

        #region Add Single Fonudation
        /// <summary>
        /// Like the NodeSt overload, this constructor does not keep the vector. X, Y and Z read 0
        /// after construction whatever point is passed, including null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FoundationSingle(Vector3d node)
        {

        }

        /// <summary>
        /// Returns null instead of a position, so a caller that places a name label gets no point
        /// to use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Graphics.Vector3f GetNamingPosition()
        {
            return null;
        }

        /// <summary>
        /// Weight is reported as 0 whatever Bx, By, the h values or Material hold, so a total
        /// summed over elements gains nothing from this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double GetWeight()
        {
            return 0;
        }

        /// <summary>
        /// Leaves the element unchanged for any node, including null, and calling it more than once
        /// makes no difference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateFoundationSingle(Vector3d node)
        {

        }
        #endregion

        #region MyRegion

        /// <summary>
        /// X, Y and Z make up the position triple. Each getter returns 0 and each setter discards
        /// its value, so assigning X = 5 and then reading X gives 0.
        /// </summary>
        public double X
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
  
            }
        }
        public double Y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public double Z
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        #endregion

        #region Check Same
        /// <summary>
        /// Declares this element the same as any other element under every SameMode, even for a
        /// null argument, because neither parameter is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsSame(StructureElement element, SameMode mode)
        {
            return true;
        }

        /// <summary>
        /// Returns null rather than a Vector3Int64 for any state of the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector3Int64 GetCopyEqualHashVector()
        {
            return null;
        }
        #endregion

        #region Copy
        /// <summary>
        /// Produces no copy: the CopyData is ignored and null comes back, so a copy operation over
        /// a selection gets null for this element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ICopyObject CreateCopy(CopyOperations.CopyData data)
        {
            return null;
        }
        /// <summary>
        /// Ignores the CopyData, so the coordinates read afterwards are the same as before, which
        /// is 0 for X, Y and Z.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Move(CopyOperations.CopyData data)
        {
            
        }

        /// <summary>
        /// Read-only, and the getter returns null.
        /// </summary>
        public override MoveInfo MoveInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        #endregion

        #region Rotate Node
        /// <summary>
        /// Protected, so derived classes can call it, but the matrix is not applied and RotateAngle
        /// and the coordinates read the same after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TransformAxis(MatrixDG data)
        {

        }
        #endregion

        #region CreateCopyProperties
        /// <summary>
        /// Returns null rather than a StructureElement that carries copied properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StructureElement CreateCopyProperties()
        {
            return null;
        }
        #endregion

        #region Properties

        /// <summary>
        /// The getter returns true even after false is assigned, because the setter discards its
        /// value.
        /// </summary>
        public bool IsSetAutomaticTopSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
       
            }
        }

        /// <summary>
        /// The four TopOfset properties share one pattern: the getter returns 0 and the setter
        /// discards its value. Left, right, top and bottom offsets therefore read 0 in every case.
        /// </summary>
        public float TopOfsetLeft
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float TopOfsetRight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float TopOfsetTop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float TopOfsetBottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// UserTopOfsetX and UserTopOfsetY follow the same pattern and read 0 whatever was set,
        /// whether IsSetAutomaticTopSize reads true or false.
        /// </summary>
        public float UserTopOfsetX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
        public float UserTopOfsetY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        #endregion

        #region Update Element
        /// <summary>
        /// Overrides the base update hook with an empty body, so an update pass through this
        /// element changes none of its values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateStructureElementInner()
        {

        }

        /// <summary>
        /// Leaves every value of the element unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateFoundationValues()
        {

        }
        #endregion

        #region Create ColumnFe

        /// <summary>
        /// Returns null whether recreate is true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BaseFeObject GetColumnFe(bool recreate)
        {
            return null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Bx, By, BxT and ByT each read 0 and drop assigned values, so after Bx is set to 2.5 a
        /// read still gives 0.
        /// </summary>
        public float Bx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
              
            }
        }

        public float By
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        public float BxT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            
            }
        }

        public float ByT
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        /// <summary>
        /// DisplayName and Category are read by property-grid style UIs through
        /// System.ComponentModel to label and group this entry. The getter returns
        /// default(FoundationSingleShape) whatever value was assigned.
        /// </summary>
        [DisplayName("Ampantman X")]
        [Category("Boyut")]
        public FoundationSingleShape ShapeX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
           
            }
        }

        /// <summary>
        /// Carries the same kind of attributes as ShapeX and likewise returns
        /// default(FoundationSingleShape) while discarding assigned values.
        /// </summary>
        [DisplayName("Ampantman Y")]
        [Category("Boyut")]
        public FoundationSingleShape ShapeY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        /// <summary>
        /// h1, h2 and h3 each read 0 and drop assigned values.
        /// </summary>
        public float h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
           
            }
        }

        public float h2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }
        public float h3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
 
            }
        }

        /// <summary>
        /// Read-only, and it returns 0.
        /// </summary>
        public float H
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// V1 and V2 are read-only and both return null.
        /// </summary>
        public Vector3d V1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public Vector3d V2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Reads 0 after any assignment, so the element reports no rotation to callers.
        /// </summary>
        public float RotateAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                
            }
        }
        #endregion 
        /// <summary>
        /// Leaves node references unchanged for any old and new node, including equal or null ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void ReplaceNode(NodeSt oldnode, NodeSt newnode)
        {

        }

        /// <summary>
        /// Browsable(false) hides Nodes from property grids. The getter returns null, not an empty
        /// array, so iterating it without a null check throws.
        /// </summary>
        [Browsable(false)]
        public override NodeSt[] Nodes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Builds no entity, so the element's drawable state is the same before and after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateEntity()
        {

        }

        /// <summary>
        /// Returns null instead of a Model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Model GetModel()
        {
            return null;
        }

        /// <summary>
        /// Hidden from property grids like Nodes, and it returns null just as TopAreaCenter does.
        /// </summary>
        [Browsable(false)]
        public Vector3d BottomAreaCenter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        public Vector3d TopAreaCenter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null instead of a Drawing entity, so a caller has no entity to add to a drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Drawing.Entities.Entity CreateSingleFoundationEntity()
        {
            return null;
        }

        #region Entity
        /// <summary>
        /// Returns null rather than an array of SolidBrep, for every DrawingSolidOption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }
        #endregion

        #region GetCoords

        /// <summary>
        /// Returns null instead of a jagged array, so callers get neither the outer nor any inner
        /// array to index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Graphics.Vector3d[][] GetCoords()
        {
            return null;
        }
        #endregion

        #region Create Connectivity Bound

        /// <summary>
        /// Returns null for any offset, including 0 or negative values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Reads null and ignores assigned materials. It is separate from the explicit
        /// IAncharableObject.Material below, and both return null.
        /// </summary>
        public FrameConcreteMaterial Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        /// <summary>
        /// Typed as object, it reads null whatever is assigned.
        /// </summary>
        public object FoundationBarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IAncharableObject
        /// reference. It returns null and drops assignments independently of the public Material.
        /// </summary>
        FrameConcreteMaterial IAncharableObject.Material
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {

            }
        }

        /// <summary>
        /// Explicit IAncharableObject.GetH returns 0, the same value H reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float IAncharableObject.GetH()
        { return 0; }

        /// <summary>
        /// Returns null for the anchorage contract's StructureElement.
        /// </summary>
        StructureElement IAncharableObject.StructureElement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        #region Get Cuted Ustuste
        /// <summary>
        /// Sets all three out values before returning, as C# requires: p is null and both shifts
        /// are 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryGetColumnCenterPoints(out Vector3d p, out double maxXshift, out double maxYshift)
        {

            p = null;
            maxYshift = 0;
            maxXshift = 0;

            // Success is reported while p is still null, so a caller that branches on true and
            // then uses p receives null.
            return true;
        }
        #endregion

        #region Update After Element Updata

        /// <summary>
        /// Reports on every call that an update is required.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override bool RequireUpdate()
        {
            return true;
        }

        /// <summary>
        /// Has an empty body, so a follow-up pass after an update leaves the element as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void UpdateAfterUpdate()
        {

        }

        #endregion

        #region Rebar Info
        /// <summary>
        /// Reads null and ignores the assigned ConcreteInfoBase.
        /// </summary>
        public ConcreteInfoBase ConcreRebarInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
     
            }
        }
        #endregion

        #region Remove UnusedNodes
        /// <summary>
        /// Leaves the node set as it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RemoveUnusedNodes()
        {
        }
        #endregion
        /// <summary>
        /// Returns null, not an empty array, when asked for inner mesh elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override StructureElement[] GetInnerMeshElements_inner()
        {
            return null;
        }

        #region Elements
        /// <summary>
        /// Reads null whatever MatSlab array is assigned.
        /// </summary>
        public MatSlab[] CuttetSlaps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
      
            }
        }
        #endregion

        #region ConnectivityNode
        /// <summary>
        /// Returns null for every offset and ConnectivtyInfoType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ElementConnectivityInfoNew[] CreateConnectivityInfoNew(double ofset, ConnectivtyInfoType infotype)
        {
            return null;
        }


        #endregion

        #region Finite Element


        /// <summary>
        /// Creates no isolated finite element model, so calling it changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateIsolatedFoundationFeModel()
        {

        }

        /// <summary>
        /// Builds no finite element for this foundation, and the element reads the same afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CreateFiniteElement()
        {
         

        }
        #endregion

        /// <summary>
        /// Read-only, and it returns default(ElementType).
        /// </summary>
        public override ElementType ElementType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default;
            }
        }
        #region Section Cut Groups
        /// <summary>
        /// Returns null rather than an array of section cut groups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override SectionCutGroups[] GetSectionCutsGroups_inner()
        {
            return null;
        }

        #endregion

        #region Shape Congruent

        /// <summary>
        /// Reports shape congruence with any other element under any option, because neither
        /// argument is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsShapeCongruent(StructureBaseElement other, ShapeCongruentOption mode)
        {
            return true;
        }
        #endregion 

        #region Variables

        /// <summary>
        /// Backing storage declared for the automatic top size flag, the four top offsets and the
        /// two user offsets that follow.
        /// </summary>
        private bool issetautomatictopsize;

        private float topofsetleft;
        private float topofsetright;
        private float topofsettop;
        private float topofsetbottom;

        private float usertopofsetx;
        private float usertopofsety;


        #region Shape
        //temeller icin
        protected float p_Bx;
        /// <summary>
        /// Protected, so subclasses of FoundationSingle can reach these dimension and shape fields
        /// directly.
        /// </summary>
        protected float p_By;
        protected float p_BxT;
        protected float p_ByT;

        protected FoundationSingleShape p_ShapeX;
        protected FoundationSingleShape p_ShapeY;


        protected float p_h1;
        protected float p_h2;
        protected float p_h3;


        //UserInputRotate
        private float rotateangle;

        #endregion


        #region Info
        private FrameConcreteMaterial material;
        /// <summary>
        /// NonSerialized applies to the next field, so serializers that honour the attribute leave
        /// foundabarinfo out of the stored data.
        /// </summary>
        [NonSerialized]
        private object foundabarinfo;
        private SingleFoundConcreteInfo concreteinfo;
        #endregion

        #region Column
        /// <summary>
        /// Internal, so other code in this assembly can read and replace lastcolfe and lastmatplate
        /// directly, while abo below stays private.
        /// </summary>
        internal ConcreteColumn lastcolfe;
        internal MatSlab[] lastmatplate;
        private MatSlab[] abo;
        #endregion

        #endregion
    }
    #endregion
}
