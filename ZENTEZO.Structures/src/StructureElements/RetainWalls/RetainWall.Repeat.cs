/*
 * Builds a retaining wall that runs between two nodes. The constructor places the wall at their
 * midpoint and trims the span so its ends clear neighbouring geometry. It then marks rebar split
 * points, takes its section from the subclass and sets the beam direction. Later updates
 * regenerate row-by-row rebar from the concrete info, and entity creation builds the foundation
 * connection before the wall itself.
 */
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Isolateds;
using BrepToTeklaModelData;
using ZENTEZO.FiniteElements;
using ZENTEZO.Geometry;
using ZENTEZO.Graphics;
using ZENTEZO.Helpers;
using ZENTEZO.InOuts;
using ZENTEZO.LoadExpressions;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.ConcreteRebar;
using ZENTEZO.Structures.RebarPlans;
using ZENTEZO.Structures.RebarPlans.Strategies.WallRebarStrategies;
using ZENTEZO.Structures.StructureElements.Connections;
using ZENTEZO.Structures.StructureElements.Loads;
using ZENTEZO.Structures.StructureElements.Loads.LoadCombinations;
using ZENTEZO.Structures.StructureElements.ReinforcingBars.ReinforcingBarExtensions;
using ZENTEZO.Structures.StructureElements.SectionGeometries;
using ZENTEZO.Structures.TeklaModel;
using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;

namespace ZENTEZO.Structures.StructureElements.RetainWalls
{
    /// <summary>
    /// Ic Dayanma Duvari
    /// </summary>
    public abstract class RetainWall : ConcreteBeamBase , IAncharableObject, IRebarParent
    {
        internal ReatinWallConcreteInfo beamconcreteinfo;
        /// <summary>
        /// The setter casts with "as", so assigning any other info type stores null.
        /// </summary>
        public ConcreteInfoBase ConcreRebarInfo { get => beamconcreteinfo; set => beamconcreteinfo = value as ReatinWallConcreteInfo; }

        public RetainWall()
        {
            beamconcreteinfo = new ReatinWallConcreteInfo();
        }
        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }


        /// <summary>
        /// LocationX and Z are taken as the node midpoints before trimming, so later trimming does
        /// not move the stored location.
        /// </summary>
        public RetainWall(Vector3d node1, Vector3d node2)
        {
            beamconcreteinfo = new ReatinWallConcreteInfo();
            this.LocationX = (node1.X + node2.X) / 2f;
            this.Z = (node1.Z + node2.Z) / 2f;
            CreateFoundationContinuous(node1, node2);
        }

        public double Z { get; set; }
        protected override void UpdateDesignType()
        {
        }

        public override ZENTEZO.FiniteElements.ElementType ElementType
        {
            get
            {
                return new ZENTEZO.FiniteElements.RectangularBeam();
            }
        }

        public override void CreateFiniteElement()
        {
            base.CreateFiniteElement();
        }

        /// <summary>
        /// Both trim passes shorten the span symmetrically by 0.1 at each end per step, keeping the
        /// span's midpoint fixed.
        /// </summary>
        public void CreateFoundationContinuous(Vector3d node1, Vector3d node2)
        {

            var drect = node2 - node1;
            drect.Normalize();
            var gecti = true;
            int dim8 = 0;
            while (gecti)
            {
                // The probe is built from the moving node1. So each trim moves the test point with
                // the node.
                Vector3d ilkayakyrakkontrol = node1 + (new Vector3d(0, 1, 0) * ((float)Depth / 2f + 0.1f));
                if (IsContainedWithin(ilkayakyrakkontrol))
                {
                    node1 += drect * 0.1f;
                    node2 -= drect * 0.1f;
                    dim8++;
                }
                else
                {
                    break;
                }
                // The count check comes after the increment, so a pass stops after at most 91
                // steps, about 9.1 trimmed off each end.
                if (dim8 > 90)
                {
                    break;
                }
            }
            gecti = true;


            dim8 = 0;


            // The second pass repeats the trimming with a probe only 0.02 above the half-depth.
            // The counter is reset first, so this pass gets its own 91-step limit.
            while (gecti)
            {
                Vector3d ilkayakyrakkontrol = node1 + (new Vector3d(0, 1, 0) * ((float)Depth / 2f + 0.02f));
                if (IsContainedWithin(ilkayakyrakkontrol))
                {
                    node1 += drect * 0.1f;
                    node2 -= drect * 0.1f;
                    dim8++;
                }
                else
                {
                    break;

                }
                if(dim8>90)
                {
                    break;
                }
            }


            // The working ends sit 5% in from each trimmed end. For example, with node1 at 0 and
            // node2 at 10 along the axis, anode is at 0.5 and bnode at 9.5.
            Vector3d anode = node1 + ((node2 - node1) * .05f);
            Vector3d bnode = node2 - ((node2 - node1) * .05f);
            ConfigureRebarSplitters(anode, bnode);

            List<Vector3d> position = new List<Vector3d>();

            position.Add(anode);
            position.Add(bnode);
            position.Add(node2);
            

            SectionGeometry geometry = new ZENTEZO.Structures.StructureElements.SectionGeometries.SectionGeometry(position);
            // The section comes from the virtual createsection, so its content depends on the
            // concrete subclass.
            section = createsection();
            section.Name = beamconcreteinfo.Name;

            CalculateBeamDirection(anode, bnode);
        }

        public override void CreateEntity()
        {
            // The foundation connection is created in full, finite element then entity, before the
            // wall's own entity.
            connectionToFondation[0].CreateFiniteElement();
            connectionToFondation[0].CreateEntity();
            base.CreateEntity();

            
        }
        protected override void UpdateStructureElementInner()
        {
            UpdateRebarPlanBase();
            // The unsupported length is computed once from Length, Rows and H, and is shared by
            // every row below.
            var unsup = beamconcreteinfo.AlternativeRebarConfiguration.GetUnsupportedLength(this.Length, this.Rows, this.H);
            for (int i = 0; i < this.Rows; i++)
            {
                // Only the first plan of each row's rebar plans gets bars. The absolute Press
                // value is passed, so a negative press gives the same bars as a positive one.
                RebarPlan rebarPlan = this.RebarProp.GetRebarPlan(i)[0];

                rebarPlan.CreateBarsP3(this.LocationX, this.Ordinate, this.beamconcreteinfo.Press.Abs(), this.beamconcreteinfo.AlternativeRebarConfiguration.PlationCount, unsup);        
            }

            UpdateRebar();
        }

        /// <summary>
        /// When a is not null, the sequence is a, a, b. The loop keeps only elements strictly
        /// between the first and the last, so only the second copy of a becomes a splitter. With a
        /// null, the sequence is just b and the list stays empty.
        /// </summary>
        private void ConfigureRebarSplitters(Vector3d a, Vector3d b)
        {
            var yline = new List<Vector3d>();
            var z = new List<Vector3d>();
            if (a != null)
            {
                yline.Add(a);
                z.Add(a);
            }

            var result = yline.Concat(z)
                              .Concat(new[] { b });
            var zperc = 0.06f;
            // Both stirrup values are truncated to int. For a Depth of 50, the spacing is 50 and
            // the start is 0.06 × 50 = 3.
            this.beamconcreteinfo.AlternativeRebarConfiguration.EtriveAraligi = (int)(Depth);

            this.beamconcreteinfo.AlternativeRebarConfiguration.EtriveBaslangici = (int)(zperc * Depth);
            this.beamconcreteinfo.AlternativeRebarConfiguration.RebarPlatesSpliter = new List<Vector3d> { };
            for (int i = 1; i < result.Count() - 1; i++)
            {
                this.beamconcreteinfo.AlternativeRebarConfiguration.RebarPlatesSpliter.Add((result.ToList()[i]));
            }

            // Runs after the splitter list is replaced, so the rebar properties see the new
            // splitters.
            this.beamconcreteinfo.UpdateRebarProp();

        }


        protected virtual GeometricSection createsection()
        {
            return null;
        }

        /// <summary>
        /// This explicit implementation has its own storage and is separate from any other material
        /// on the wall.
        /// </summary>
        FrameConcreteMaterial IAncharableObject.Material { get; set; }

        float IAncharableObject.GetH()
        {
            return H;
        }

        StructureElement IAncharableObject.StructureElement => this;
    }
}
