/*
 * Models a wall standing on the line between two reference points, with a height at each end,
 * whose thickness is the MaximumLength of its SheetingSection. CreateWall2PH records the points
 * and heights and builds the boundary. That boundary then supplies the nodes, the plan face with
 * its holes, and the load shape. The solid is extruded downward from the top plan face by H2 plus
 * small offsets. Copies come in two forms: CreateCopyProperties carries the settings and stored
 * coordinates without an outline, while CreateCopy also rebuilds the wall on its points moved by
 * the copy data.
 */
using ZENTEZO.FiniteElements.SectionCuts;
using ZENTEZO.FiniteElements.Loads;
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.FiniteElements;

using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.SolidL;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureElements.Sheetings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.StructureElements.ShearWalls
{
    public partial class ShearWall2PH : ShearWall, IRebarParent, FeSurfaceElement
    {

        public ConcreteInfoBase ConcreRebarInfo { get; set; }

        public ShearWall2PH() : base()
        {
            Radius = 0;
            
        }

        public ShearWall2PH(Vector3d p1, Vector3d p2, float h1, float h2) : base()
        {
            Radius = 0;
            // The boundary is built at once, so a wall made this way already has its outline; one
            // made with the parameterless constructor has none until CreateWall2PH is called.
            CreateWall2PH(p1, p2, h1, h2);
        }
        internal override void CreateSampleElement()
        {
            // Looks for a project section named W25_300 and takes a new instance of it, so later
            // edits to the wall's section don't reach the project item; without one, a new section
            // of that name is made with MaximumLength 300, which then serves as the thickness.
            var sec = StaticAPI.DataProvider.Project.GetItem<SheetingSection>(s => s.Name.Equals("W25_300"));
            if (null != sec)
            {
                Section = sec.CreateCopy();
            }
            else
            {
                Section = new SheetingSection() { Name = "W25_300", MaximumLength = 300 };
            }
        }
        public override double GetThickness()
        {
            // Thickness is the section's MaximumLength, e.g. 300 for the sample section;
            // FeThickness returns the same value.
            return Section.MaximumLength ;
        }

        public void CreateWall2PH(Vector3d p1, Vector3d p2, float h1, float h2)
        {
            // The given points are kept as references; UpdatePoints may later replace them with
            // the principal axis endpoints.
            P1Referance = p1;
            P2Referance = p2;
            H1 = h1;
            H2 = h2;
            // The boundary is built for the mean of the two heights: with h1 = 3 and h2 = 4 it
            // gets 3.5.
            this.CreateSurfaceBoundaryInner(p1, p2, (h1 + h2) / 2);
        }

        /// <summary>
        /// A wall of the sample section and the default concrete from the foot of one column to
        /// the foot of the other, as high as each column.
        /// </summary>
        public static ShearWall2PH CreateBetweenColumns(Frames.Frame column1, Frames.Frame column2)
        {
            var wall = new ShearWall2PH { Material = DefaultMaterials.defaultconcretematerial };
            // Section is set here, and the next line reads it through FeThickness, so this call
            // has to come first.
            wall.CreateSampleElement();
            // The wall's solid stands as thick as its section.
            wall.Thickness = wall.FeThickness;
            // The wall runs between the columns' Start points, and each column's Length, cast to
            // float, becomes the height at that end.
            wall.CreateWall2PH(column1.Start, column2.Start, (float)column1.Length, (float)column2.Length);
            return wall;
        }

        public float Radius { get; set; }

        internal override void GetCurve_eskisil(out Curve BaseCurve, out Curve topcurve, bool isgraphicpoint = true)
        {
            double solidOfset = BaseOfsetControl(isgraphicpoint);

            base.GetCurve_eskisil(out BaseCurve, out topcurve, isgraphicpoint);
        }

        public override void GetCurve(out Curves3dBase BaseCurve, out Curves3dBase topcurve, bool isgraphicpoint = true)
        {
            base.GetCurve(out BaseCurve, out topcurve, isgraphicpoint);
        }

        /// <summary>
        /// The wall is aligned on its center.
        /// </summary>
        public override SurfaceAlignment GetSurfaceAligment()
        {
            var surfaceAligment = SurfaceAlignment.Center;

            return surfaceAligment;

        }

        protected override void UpdateStructureElementInner()
        {
            // The base update runs first; the point and height adjustments follow only for walls
            // not being read from a file, so loading leaves the stored values as they are.
            base.UpdateStructureElementInner();
            if (!IsLoadedFile)
            {
                UpdatePoints();

                {
                    H1 = H2;
                }

            }

        }

        private void UpdatePoints()
        {
            // The exact type test replaces the references only when P1Referance is a NodeSt
            // itself, not a subclass and not a plain vector; both references then take the
            // principal axis endpoints, though only P1Referance is tested.
            if (this.P1Referance.GetType()==typeof(NodeSt))
            {
                P1Referance = this.P1;
                P2Referance = this.P2;
               
            }
        }

        public override void CreateEntity()
        {

          
        }


        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            // A zero Thickness yields null rather than an empty array, so callers must handle
            // null.
            if (Thickness != 0)
            {
                return GetBrepSolidInner(drawoption, Thickness, 0.0001f, 0.001f);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Extrudes the center face (the wall's plan at its top, thickness wide) against UpVector
        /// by H2 + topofset + sideofset. With H2 = 3 and the default offsets, that is 3.0011.
        /// </summary>
        internal SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption, float thickness, float topofset, float sideofset)
        {

            var cutSolids = new List<SolidBrep>();
       
            var brep = GetTopPlanFace(thickness);

            // The negative distance makes the extrusion run downward from the top face.
            SolidBrep solidView = GetExtrudedBrep(brep, UpVector, -(H2 + topofset+ sideofset));
            cutSolids.Add(solidView);


            return cutSolids.ToArray();
        }

        public Vector3d P1Referance { get; set; }
        public Vector3d P2Referance { get; set; }

        public FrameAxis calculateaxis(double reldistance)
        {

            var relaxis = GetAxis();


            var relfaxis = new FrameAxis();
            // Both ends move by the same UnitVector times reldistance, so the result stays
            // parallel to the wall axis; the wall itself is unchanged, since a new FrameAxis is
            // returned.
            relfaxis.P1 = relaxis.P1 + UnitVector * reldistance;
            relfaxis.P2 = relaxis.P2 + UnitVector * reldistance;



            return relfaxis;
        }

        public FrameAxis GetAxis()
        {

            // A fresh FrameAxis is made on each call from the principal axis endpoints.
            var relaxis = new FrameAxis();
            relaxis.P1 = P1 ;
            relaxis.P2 = P2 ;
            return relaxis;

        }

        public Vector3d P1 => PrincipalAxis.P1;
        public Vector3d P2 => PrincipalAxis.P2;

        public float H1 { get; set; }
        public float H2 { get; set; }

        public bool IsEqualHeight { get; set; }
        /// <summary>
        /// Nodes are read from the boundary wire on each access.
        /// </summary>
        public override NodeSt[] Nodes => Boundary.GetWireNodes();

        protected override void DisconnectElementInner()
        {

        }


        /// <summary>
        /// The FE material comes from the wall's Material, so Material has to be set before this is
        /// read.
        /// </summary>
        MaterialFE FeSurfaceElement.Material => 
            Material.Fematerial;

        public override bool IsEliminateRigitMesh => false;

        public override void CreateFiniteElement()
        {

        }

        public override void PreSurfaceMesh()

        {
           

        }


        /// <summary>
        /// The boundary is offset by -0.01 before it becomes the load face.

        /// </summary>
        public override SurfaceShape CreateLoadShape()
        {
            var boundaryClosed = Boundary.CreateOfsetCurve(-0.01);
            // The empty hole array means the load face has no openings, even when the wall has
            // Holes.
            var surfaceShape = new SurfaceShape(boundaryClosed, new Vector3d[0][]);

            return surfaceShape;
        }


        public override StructureElement CreateCopyProperties()
        {

            // The copy gets a new section object holding only Name and MaximumLength. It gets no
            // outline, only the stored X/Y/Z values.
            var element = new ShearWall2PH()
            {
                Name = Name,
                X1 = X1,
                Y1 = Y1,
                Z1 = Z1,
                X2 = X2,
                Y2 = Y2,
                Z2 = Z2,
                ConcreRebarInfo = ConcreRebarInfo,
                Section = new SheetingSection()
                {
                    Name = Section.Name,

                    MaximumLength = Section.MaximumLength
                },
                IsFehaving = IsFehaving,
                Thickness = Thickness,

            };

            return element;
        }

        public override ICopyObject CreateCopy(CopyData data)
        {
            var result = new ShearWall2PH();

            // Base members are assigned first, then the wall's own settings, and the outline is
            // built last from the moved points.
            this.AssignCopyMembers(result);

            result.ConcreRebarInfo = ConcreRebarInfo;
            result.Section = new SheetingSection()
            {
                Name = Section.Name,

                MaximumLength = Section.MaximumLength
            };
            result.IsFehaving = IsFehaving;
            result.Thickness = Thickness;
            result.Radius = Radius;
            result.IsEqualHeight = IsEqualHeight;
            // P1 and P2 go through data.MovePoint while H1 and H2 are kept, so a moved copy has
            // the same end heights; CreateWall2PH then rebuilds the boundary for the copy.
            result.CreateWall2PH(data.MovePoint(P1), data.MovePoint(P2), H1, H2);

            return result;
        }

        public override MoveInfo MoveInfo => new MoveInfo(this);

        public override void Move(CopyData data)
        {

        }
        private void TransformPoint(ShearWall2PH wall, MatrixDG matrix)
        {

        }

        public override bool IsSame(StructureElement element, SameMode mode)

        {
            return true;
        }

        public override ElementType ElementType => ElementType.ShellWall;

        StructureElement FeSurfaceElement.StructureElement => this;
        public SolidFaceBrep TestFace => GetBrepfaceinner(false);
        public SolidFaceBrep CenterFace => GetBrepfaceinner(true);

        public override float FeThickness => Section.MaximumLength;
        NodeSt[] FeSurfaceElement.MeshNewNodes { get => Nodes; set => meshNewNodes = value; }

        internal override SolidFaceBrep GetBrepface(bool addhole = true)
        {
            return GetBrepfaceinner(false, addhole);
        }
        internal SolidFaceBrep GetBrepfaceinner(bool centersurface, bool addhole = true)
        {
            // The outer boundary is offset by the BaseOfsetControl value before it becomes the
            // face's outline.
            var ofset = BaseOfsetControl();
            var closeCurve = Boundary.CreateOfsetCurve(ofset);

            // Holes are added only when asked for and when the list exists; otherwise the face is
            // the outer curve alone.
            if (addhole == true && this.Holes != null)
            {
                List<Curves3dBase> holecurves = new List<Curves3dBase>();

                foreach (var item in Holes)
                {
                    // Each hole curve goes through CreateOfsetCurve with distance 0 and is wrapped
                    // as a CurveBrep.
                    var ofsettedcurve = new CurveBrep(item.CreateOfsetCurve(0));

                    holecurves.Add(ofsettedcurve);
                }

                // The outer curve comes first in the array, with the hole curves after it.
                return new SolidFaceBrep(new Curves3dBase[] { new CurveBrep(closeCurve) }.Concat(holecurves).ToArray());



            }
            else
            {
                return new SolidFaceBrep(new CurveBrep(closeCurve));
            }


        }


        public override SectionCutGroups[] GetSectionCutsGroups()
        {
           
            // Returns one group, made with no cuts added to it.
            var sections = new SectionCutGroups();

            return new SectionCutGroups[] { sections };

        }

        public override string GetObjectStringInfo(bool issimple)
        {
            // Each coordinate is rounded to two places and printed in the current culture, e.g.
            // start (1.236, 0, 0) and end (5, 0, 3) give "Wall (1.24,0,0) _/_ (5,0,3)".
            return "Wall (" + (Math.Round(X1,2)).ToString() + "," + (Math.Round(Y1,2)).ToString() + "," + (Math.Round(Z1,2)).ToString() + ")" +
                " _/_ (" + (Math.Round(X2,2)).ToString() + "," + (Math.Round(Y2,2)).ToString() + "," + (Math.Round(Z2,2)).ToString() + ")";
           
        }

        /// <summary>
        /// These coordinates are stored apart from P1 and P2: CreateWall2PH does not set them,
        /// while CreateCopyProperties carries them over.
        /// </summary>
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double Z1 { get; set; }

        public double X2 { get; set; }
        public double Y2 { get; set; }
        public double Z2 { get; set; }
        public  double Z { get;  set; }
    }
}
