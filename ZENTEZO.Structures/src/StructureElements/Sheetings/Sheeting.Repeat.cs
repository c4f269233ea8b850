/*
 * Models a sheeting panel as a surface element whose depth comes from its section's MaximumLength
 * rather than a stored thickness. The bound solid is a four-point cell placed around the P1–P2
 * axis, paired with a copy moved down by Height, and extruded between the two; technical drawings
 * reuse it with the option's pen and brush. The load vector scales the section's unit area weight
 * by the outline area and points by ElementLoadDirection. Copies rebuild the outline from the copy
 * operation's nodes, and the FeSurfaceElement members route to the base element's faces,
 * thickness, material and nodes.
 */
using FeMesher.Algorithms.EdgeMesherSpace;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.FiniteElement;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Shapes;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using System;
using System.Linq;

namespace ZENTEZO.Structures.StructureElements.Sheetings
{
    public class Sheeting : ShapeElementBase, FeSurfaceElement
    {
       

        public Sheeting() : base()
        {
            UseImpactLoad = true;

        }

        public Sheeting(Vector3d[] floornodes) : base(floornodes[0], floornodes[1])
        {
           
            UseImpactLoad = true;
        }

        internal override void CreateSampleElement()
        {
            // Reuses a copy of the project's section named "STB52" when it exists; otherwise a
            // bare section of that name is created, so a sample element always has a section.
            var sec = StaticAPI.DataProvider.Project.GetItem<SheetingSection>(s => s.Name.Equals("STB52"));
            if (null != sec)
            {
                Section = sec.CreateCopy();
            }
            else
            {
                Section = new SheetingSection() { Name = "STB52" };
            }
        
        }

        public Sheeting(Vector3d[] floornodes, SheetingSection sec) : this(floornodes)
        {
            Section = sec;
        }
   

        public bool UseImpactLoad { get; set; }

        public override Solid CreateConnectivityBoundSolidInner(double solidofset)
        {


            // The section's MaximumLength is the depth; with IsCenterSurface only half is used,
            // e.g. 0.2 becomes 0.1.
            double thickness = Section.MaximumLength;

            var height = Height;

            if (IsCenterSurface)
                thickness = thickness / 2;
            var uppCenter = MathHelper.Up ;
            // For vertical elements the offset direction is the unit P1–P2 direction.
            if (this.PrincipalAxis.IsVertical)
                uppCenter = (this.P1 - this.P2).Normalize();



            // Each corner is P1 or P2 moved by ±thickness and by Height along uppCenter, then by
            // Center along the axis's second vector. p1, p2 sit on the positive side and p3, p4 on
            // the negative side, so p1-p2-p3-p4 runs round the cell.
            var p1 = MathHelper.AddNodes(P1, (uppCenter * thickness)) + uppCenter * height + this.PrincipalAxis.Vectors[1] * Center;
            var p2 = MathHelper.AddNodes(P2,(uppCenter * thickness)) + uppCenter * height + this.PrincipalAxis.Vectors[1] * Center;
            var p3 = MathHelper.AddNodes(P2, (uppCenter * -thickness)) + uppCenter * height + this.PrincipalAxis.Vectors[1] * Center;
            var p4 = MathHelper.AddNodes(P1, (uppCenter * -thickness)) + uppCenter * height + this.PrincipalAxis.Vectors[1] * Center;


            // p1 is repeated at the end so that the point list closes the loop for Cell3d.
            var pts = new[]
            {
                p1, p2, p3, p4, p1
            };
            var cll = new Cell3d(pts, CenterAxis.Normal);
            // The second cell is the first moved down by Height along UpVector (not uppCenter);
            // the solid spans the two cells.
            var cll1 = cll.CreatesOfsetCell(-(UpVector) * height);



            return Solid.GetExtrudedByHeightSolid(cll, cll1, Structures.Colors.StructureColorBase.PartitionSurfaceColor);
        }


        public SheetingSection Section { get; set; }
        public override void CreateEntity()
        {

            DrawingEntityInner = CreateSheetingentitiy();

        }



        public override double GetThickness()
        {
            // Same depth the bound solid uses, before any IsCenterSurface halving.
            return Section.MaximumLength;
        }

        public override Vector3d CalculateNormal()
        {
            var unitVector = Section.UnitAreaWeight;
            // Magnitude = UnitAreaWeight × (2 below a height of 4.4, else 1) × area × 1000. For
            // example, weight 0.1, Height 3 and area 20 give 0.1 × 2 × 20 × 1000 = 4000; Height 5
            // gives 2000.
            var calculatedNormal = unitVector * ( Height < 4.4 ?2 :1) * Boundary.Area*1000;
    


            // Global directions point along the negative axis, ElementY along −UpVector, and any
            // other value against the centre axis normal.
            switch (ElementLoadDirection)
            {
                case ElementLoadDirection.GlobalX:
                    return (new Vector3d(-1, 0, 0)) * calculatedNormal;
                case ElementLoadDirection.GlobalY:
                    return (new Vector3d(0, -1, 0)) * calculatedNormal;
                case ElementLoadDirection.GlobalZ:
                    return (new Vector3d(0, 0, -1)) * (calculatedNormal);
                case ElementLoadDirection.ElementY:

                    return (-UpVector) * calculatedNormal;
                default:
                    return (-(CenterAxis.Normal)) * calculatedNormal;

            }

        }

        protected Entity CreateSheetingentitiy()
        {
            // The collection holds the panel entity and, when selected, a second, empty entity.
            EntityCollection sh = new EntityCollection();
            Entity sheeting = new Entity();


            // The panel is drawn as its boundary with its local axes, in the floor surface colour,
            // with line thickness 3 and the automatic structure name.
            sheeting.DrawingObjects.Add(new BoundaryView(Boundary));
            sheeting.DrawingObjects.Add(StaticDrawingFunctions.GetLocalAxisDrawingObject(this));
            sheeting.Styles.Add(new ColoringStyle(Colors.StructureColors.FloorSurfaceColor));
            sheeting.Styles.Add(new LineThicknessStyle(3));
            sheeting.Text = NamingFunctions.GetAutomaticStructureName(this);
            sh.Add(sheeting);
            if (IsSelect)
            {
                var select = new Entity();
                {
                    sh.Add(select);
                }
            }
            return sh;
        }

        public Solid Createsolid()
        {

            return null;
        }

        internal override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption)
        {
            // Offset 0 is passed; the drawing solid is the same body as the connectivity bound
            // solid.
            var solid = CreateConnectivityBoundSolidInner(0);
            solid.PenStyle = drawoption.SolidPen;
            solid.BrushStyle = drawoption.SolidBrush;
            return new Solid[] { solid };
        }

        internal override SolidBrep[] GetBrepSolidInner(DrawingSolidOption drawoption)
        {
            return null;
        }

        

        public override ICopyObject CreateCopy(CopyData data)
        {
            
            // The first four copy nodes become the new outline's corners in order, so the copy
            // operation must supply at least four.
            var copyPoints = data.C_DynamicCopy.CopyNodes;

            var newp1 = copyPoints[0];
            var newp2 =copyPoints[1];
            var newp3 = copyPoints[2];
            var newp4 = copyPoints[3];
            var result = new Sheeting();


            var partition = ElementCopyHelper.CreateCopyProperties(data, result);

            result.Boundary = new CloseCurve(newp1,newp2,newp3,newp4);
            result.Section = Section;
            result.Thickness = Thickness;
            result.UseImpactLoad = UseImpactLoad;
            result.BoundaryEqualType = BoundaryEqualType;
            result.IsEmbedded = IsEmbedded;
            
           
            result.DistributeMode = DistributeMode;
            result.IsFehaving = IsFehaving;
            // The original outline is the current one's first four points, each moved by the copy
            // direction, so it follows the copy.
            result.OriginalBoundary = new CloseCurve(MathHelper.AddNodes(OriginalBoundary[0], data.Direction),
                MathHelper.AddNodes(OriginalBoundary[1], data.Direction),
                MathHelper.AddNodes(OriginalBoundary[2], data.Direction),
                MathHelper.AddNodes(OriginalBoundary[3], data.Direction) );
            result.OriginalThickness = OriginalThickness;
            result.ApproximateBoundary = ApproximateBoundary;
            result.BoundaryList = BoundaryList;
            result.IsCenterSurface = IsCenterSurface;

            return result;
        }

        public override StructureElement CreateCopyProperties()
        {


            // Carries the section, material and flags to a new element but sets no Boundary; the
            // caller supplies the geometry.
            var partition = new Sheeting
            {
                Material=Material,
                Section=Section,
                Thickness=Thickness,
                UseImpactLoad=UseImpactLoad,
                IsEmbedded=IsEmbedded,
                
                BoundaryEqualType=BoundaryEqualType,
                DistributeMode = DistributeMode,
                IsFehaving = IsFehaving,
                OriginalBoundary = OriginalBoundary,
                OriginalThickness = OriginalThickness,
                ApproximateBoundary= ApproximateBoundary,
                BoundaryList= BoundaryList,
                IsCenterSurface=IsCenterSurface,
            
            };
            return partition;
        }

        public override string GetObjectStringInfo(bool issimple)
        {

            var uDirVector = Axis.Vectors[0] ;
            var vDirVector = Axis.Vectors[1];

            // Gives "PS (ux,uy,uz)(vx,vy,vz)" with each component rounded to two places and
            // formatted in the current culture, e.g. "PS (1,0,0)(0,0.71,0.71)".
            return "PS (" + Math.Round(uDirVector.X, 2).ToString()
                + "," + Math.Round(uDirVector.Y, 2).ToString()
                + "," + Math.Round(uDirVector.Z, 2).ToString() + ")" +
                "(" + Math.Round(vDirVector.X, 2).ToString()
                + "," + Math.Round(vDirVector.Y, 2).ToString()
                + "," + Math.Round(vDirVector.Z, 2).ToString() + ")";


        }

        /// <summary>
        /// Meshed as four-node shell elements.
        /// </summary>
        public override ElementType ElementType => ShellType.Shell4();

        StructureElement FeSurfaceElement.StructureElement => this;

        /// <summary>
        /// Explicit interface members: code that reaches the sheeting through FeSurfaceElement gets
        /// GetOriginalSolidFace and GetCenterFace, not the public TestFace and CenterFace
        /// properties.
        /// </summary>
        SolidFaceBrep FeSurfaceElement.TestFace => GetOriginalSolidFace();

        SolidFaceBrep FeSurfaceElement.CenterFace => GetCenterFace();

        float FeSurfaceElement.FeThickness => Thickness;

        MaterialFE FeSurfaceElement.Material => (MaterialFE)Material;


        /// <summary>
        /// The mesh nodes are the element's Nodes, so reading them goes through
        /// BoundaryList.NodList.
        /// </summary>
        NodeSt[] FeSurfaceElement.MeshNewNodes { get => Nodes; set => Nodes = value; }

        public override SurfaceShape CreateLoadShape()
        {
            var surfaceShape = SurfaceShapeCreator.CreateShape(this);
            // The outline is lowered by 0.01 along UpVector, then approximated with tolerance 0.01
            // into the face the load shape carries, with UpVector as its normal.
            MeshedCloseCurve2 boundaryClosed = Boundary.CreateOfsetCurve((UpVector*-1)*0.01f);

            surfaceShape.SolidFaceBrep = new SolidFaceBrep(new CoreCurve(boundaryClosed.GetAproximatedCloseCurve(0.01)), UpVector);

            surfaceShape.Thickness = Thickness;

            surfaceShape.IsBrep = true;

            return surfaceShape;
        }

        /// <summary>
        /// A new array is built from the boundary list's nodes on each read.
        /// </summary>
        public override NodeSt[] Nodes => BoundaryList.NodList.ToArray(); 

        public override void CreateFiniteElement()
        {

        }
        protected override void DisconnectElementInner()
        {

        }

        SurfaceAlignment FeSurfaceElement.GetSurfaceAligment()
        {

           return null;
        }
    }
}
