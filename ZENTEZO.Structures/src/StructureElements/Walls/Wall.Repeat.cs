/*
 * Defines an abstract wall element and Wall2PH, a concrete wall set by two base points and two
 * heights. Wall declares the base and top curve pair that subclasses supply, and overrides the
 * element hooks for entity, finite element, solid, copy and load creation. In the code shown,
 * these members return default values, null, zero or true. Setters discard what they are given, so
 * thickness, h1, h2 and radius never change through their properties. Only P1 and P2 are
 * auto-properties that keep assigned values.
 */
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements;
using Drawing;
using Drawing.Entities;
using Drawing.Entities.TextureEntities;
using StructureModule;
using Drawing.Entities.Attributes;
using ZENTEZO.ElementWorkers;
using CustomGrid;
using ZENTEZO.Graphics.Surfaces;
using ZENTEZO.Graphics.Lines;
using Container=StructureModule.Container;
using ZENTEZO.Structures.ElementConnectors.SurfaceConnectors;
using ZENTEZO.Structures.ElementConnectors.LineConnectors;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using Structure3DEntity.Creator;
using ZENTEZO.Structures.Namings;
using System.Windows.Media.Media3D;
using ZENTEZO.SensitiveLists;
using ZENTEZO.Sketching.Controls;
using System.Windows;
using Structure3DEntity.EntitiyObject;
using ZENTEZO.Graphics.Curves;
using StructuralLibrary;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    public abstract class Wall : ShapeElementBase
    {
        protected float thickness;


      /// <summary>
      /// Subclasses output the wall's base curve and top curve; Wall2PH sets both to null.
      /// </summary>
      abstract protected void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve);

        /// <summary>
        /// Curve-pair variant typed on Curve rather than Curves3dBase; isgraphicpoint defaults to
        /// true and the Wall2PH override does not read it.
        /// </summary>
        abstract internal void GetCurve_eskisil(out Curve BaseCurve, out Curve topcurve, bool isgraphicpoint = true);

        /// <summary>
        /// Reads 0 and ignores assignments, so the thickness field keeps its default.
        /// </summary>
        public float Thickness
        { get { return default; } set { } }



        /// <summary>
        /// Returns 0 without consulting Thickness.
        /// </summary>
        public override double GetThickness()
        {
            return default;
        }


        public Wall()
        { }


        /// <summary>
        /// The body is empty, so bound and holes are not kept.
        /// </summary>
        public Wall(Wire bound, params Wire[] holes)
        { }

        public void CreateWall(Wire bound, params Wire[] holes)
        {

        }
        public override void CreateEntity()
        {

        }
        private TextureEntity GetTextureEntity()
        {
            return null;
        }

        private float wallunitweight=default;
        /// <summary>
        /// Reads 0 and ignores assignments; the wallunitweight field is not involved.
        /// </summary>
        public float WallUnitWeight { get { return default; }set { } }

        /// <summary>
        /// Dead load reads as 0 whatever value is assigned.
        /// </summary>
        public override float DeadLoad
        {
            get { return default; }

            set { }
        }


        public override void CreateFiniteElement()
        {

        }





        public override Solid CreateConnectivityBoundSolidInner(double ofset)
        {
            return default;
        }

        

        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            return default;
        }


        public override ICopyObject CreateCopy(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            return default;
        }

        public override ElementType ElementType => default;

      
    }



    /// <summary>
    /// Wall spanning P1 to P2 with heights h1 and h2; radius starts at 0 and isequalheight at
    /// false.
    /// </summary>
    public class Wall2PH : Wall
    {
        public float radius = 0;

        protected float h1;

        protected float h2;

        protected bool isequalheight = false;

        public Wall2PH() : base() { }

        /// <summary>
        /// The arguments are not copied into P1, P2 or the height fields, so the wall keeps its
        /// default values.
        /// </summary>
        public Wall2PH(Vector3d p1, Vector3d p2, float h1, float h2)
        {
        }

        internal override void CreateSampleElement()
        {

        }
        public void CreateWall2PH(Vector3d p1, Vector3d p2, float h1, float h2)
        {

        }

        /// <summary>
        /// Returns 0 for every wall.
        /// </summary>
        public double GetTekYüzeyAlan()
        {
            return 0;
        }
        public override Structure CreateLoadDistrubutemodel()
        {
            return default;
        }

        /// <summary>
        /// Public overload with an optional flag; like the protected override, it sets both curves
        /// to null, so callers get nulls whichever one binds.
        /// </summary>
        public void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve, bool isgraphicpoint = true)
        {
            BaseCurve = null;
            topcurve = null;


        }

        public float Radius { get { return 0; } set { } }

        protected override void UpdateStructureElementInner()
        {

        }
        private void UpdateHoles()
        { 
        
        }





        protected override void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve)
        {
            BaseCurve = null;
            topcurve = null;

        }

        internal override void GetCurve_eskisil(out Curve BaseCurve, out Curve topcurve, bool isgraphicpoint = true)
        {
            BaseCurve = null;
            topcurve = null;


        }

        public Vector3d P1 { get; set; }

        public Vector3d P2 { get; set; }

        public float H1 { get { return default; } set { } }

        public float H2 {get{ return default; } set { } }

        /// <summary>
        /// Always reads true, although the isequalheight field starts false.
        /// </summary>
        public bool IsEqualHeight {get{return true;} set { } }

        /// <summary>
        /// Both faces read as null.
        /// </summary>
        public SolidFaceBrep TestFace { get { return null; } }
        public SolidFaceBrep CenterFace { get { return null; } }


        internal override SolidFaceBrep GetBrepface(bool addhole = true)
        {
            return null;
        }

        public override void CreateEntity()
        {

        }

        public override void AssingLoadsToOther()
        {

        }


        /// <summary>
        /// Returns 0 for any line data and coefficients.
        /// </summary>
        private double  AbcDataCreator(LineLineData C, double a, double b, double c)
        {
            return 0;
        }

        /// <summary>
        /// Returns true for any inputs and leaves filter unchanged.
        /// </summary>
        private bool FilterOnlyNotGround(List<LineLineData> filter, LineLineData C)
        {
            return true;
        }


        public override void CreateFiniteElement()
        {

        }

        /// <summary>
        /// The thickness used for finite elements reads as 0.
        /// </summary>
        public override float FeThickness { get { return 0; } }

        public override ElementType ElementType => default;


        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return default;
        }


        public override ICopyObject CreateCopy(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            return default;
        }

        public override MoveInfo MoveInfo => default;


        public override void Move(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            
        }

        private void MoveInner(Wall2PH thisnd, MatrixDG trmatrix)
        {

        }

        /// <summary>
        /// Reports a match for every element and mode, including a null element, since neither
        /// argument is dereferenced.
        /// </summary>
        public override bool IsSame(StructureElement element, SameMode mode)
        {
            return true;
        }


        /// <summary>
        /// Coordinate properties read 0 and ignore assignments, so they do not follow P1 or P2.
        /// </summary>
        public double X1 { get { return default; } set { } }
        public double Y1 { get { return default; } set { } }
        public double Z1 { get { return default; } set { } }

        public double X2 {get { return default; } set { } }
        public double Y2 {get { return default; } set { } }
        public double Z2 {get { return default; } set { } }
        public double Z  {get { return default; } set { } }
    }




}
