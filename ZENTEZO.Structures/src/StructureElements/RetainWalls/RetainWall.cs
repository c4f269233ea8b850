/*
 * An abstract concrete retaining wall built on a concrete beam base. The two-point constructor
 * converts both points through the small-world system, sets both to the wall's Z and orders them
 * in ControlDirection, which moves the wall onto them. It then attaches rebar info that refers
 * back to the wall. An update replaces the section, redraws outlines and refreshes rebar info, in
 * that order. IAncharableObject is served from the frame material and the wall itself, and static
 * constructors register the wall and RetainWallKonsol for autosave.
 */
using ZENTEZO.Structures.Materials;
using CoreApi.AutoSaving;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ZENTEZO.Structures.StructureElements.RetainWalls
{
    using ZENTEZO.SolidL;
    using ZENTEZO.SolidL.Curves;
    using ZENTEZO.Structures.ConcreteRebar;
    using ZENTEZO.Structures.ConcreteRebar.ConcreteInfos;
    using ZENTEZO.Structures.CopyOperations;
    using ZENTEZO.Structures.Loads;
    using ZENTEZO.Structures.Namings;
    using ZENTEZO.Structures.StructureElements.Foundation;
    using ZENTEZO.Structures.StructureElements.Frames;
    using ZENTEZO.Structures.StructureElements.GeneralShapeElements;

    public abstract partial class RetainWall :
        ConcreteBeamBase,
        IAncharableObject, IRebarParent
    {
        /// <summary>
        /// Gets or sets the reinforcement information for the concrete wall.
        /// This property holds the rebar configuration and details required
        /// for structural analysis and construction of the concrete wall.
        /// </summary>
        public ConcreteInfoBase ConcreRebarInfo { get; set; }
        public RetainWall() : base()
        {
        }

        public override bool IsAvaibleForSteelAssembly()
        {
            return true;
        }

        public RetainWall(Vector3d node1, Vector3d node2) : base()
        {
            // Points are converted first, so the Z override below applies to the converted
            // coordinates.
            node1 = LocateSystems.SmallWorld.ConvertPoint(node1);
            node2 = LocateSystems.SmallWorld.ConvertPoint(node2);
            // Both endpoints take the same height, the wall's Z.
            node1.Z = node2.Z = this.Z;
            // Picks which endpoint comes first and moves the wall onto the pair.
            this.ControlDirection(node1, node2);
            // Parent is set so the rebar info refers back to this wall.
            this.ConcreRebarInfo = new ReatinWallConcreteInfo { Parent = this };
        }
        /// <summary>
        /// Gets or sets the design Z-coordinate of the retaining wall.
        /// </summary>
        /// <value>
        /// A <see cref="double"/> indicating the Z-coordinate where the retaining wall is designed to be located.
        /// </value>
        /// <remarks>
        /// This property allows users to set or modify the Z-coordinate of the retaining wall.
        /// The Z-coordinate is an important parameter in geomentria design as it determines the vertical positioning of the retaining wall.
        /// </remarks>
        public double Z { get; set; }







        protected override void UpdateDesignType()
        {
            this.DesignType = MyType.Concrete;
        }

        public override ElementType ElementType
        {
            get
            {
                return ElementType.ShellWall;
            }
        }









        public override void CreateFiniteElement()
        {
        }


        public void CreateFoundationContinuous(Vector3d node1, Vector3d node2)
        {
        }

        public override void CreateEntity()
        {
            // Because of this clear, a wall with glue visible ends up with no entities at all.
            this.DrawingEntity.Clear();
            GlueProperties glueProperties = this.GlueProperties;

            if (!glueProperties.IsGlueVisible)
            {
                //create outline entities 
                var outiles = this.GetOutLineEntityInner(this.CreateSolid());
                this.DrawingEntity.AddRange(outiles);
            }
        }

        protected override void UpdateStructureElementInner()
        {
            // The wall's section follows its sizes whether its outline is drawn or not.
            Section = createsection();
            this.CreateEntity();
            // Rebar info is refreshed last and skipped when none is attached.
            this.ConcreRebarInfo?.Update();
        }
        /// <summary>
        /// Does nothing unless the wall is locatable. In any mode other than Reverse, an axis
        /// default plane moves the wall with node2 first. Otherwise the points are mapped into the
        /// wall's local system and passed in order when node1 is not greater than node2 on both X
        /// and Y, and swapped when it is. The primary-world and other branches behave identically.
        /// </summary>
        private void ControlDirection(Vector3d node1, Vector3d node2)
        {
            if (this.IsLocatable)
            {
                if (this.LocalMode != LocalAxisModes.Reverse)
                {
                    if (!LocateSystems.IsBasedOnPrimaryWorld)
                    {
                        var dp = LocateSystems.GetCurrentDefaultPlane();
                        if (dp.IsAsix)
                        {
                            this.Move(new CopyData(0, 0, 0), node2, node1);
                            return;
                        }
                        // From here Move receives points in the wall's local system, whereas the
                        // axis-plane case passes them as they came in.
                        node1 = this.LocateSystem.Inverse().ToLocateSystemPoint(node1);
                        node2 = this.LocateSystem.Inverse().ToLocateSystemPoint(node2);
                        // Both coordinates must not decrease: local (0,0) to (5,2) keeps the
                        // order, while (5,0) to (0,2) fails on X and is swapped.
                        if (node1.Y <= node2.Y & node1.X <= node2.X)
                        {
                            this.Move(new CopyData(0, 0, 0), node1, node2);
                        }
                        else
                        {
                            this.Move(new CopyData(0, 0, 0), node2, node1);
                        }
                    }
                    else
                    {
                        var dp = LocateSystems.GetCurrentDefaultPlane();
                        if (dp.IsAsix)
                        {
                            this.Move(new CopyData(0, 0, 0), node2, node1);
                            return;
                        }
                        node1 = this.LocateSystem.Inverse().ToLocateSystemPoint(node1);
                        node2 = this.LocateSystem.Inverse().ToLocateSystemPoint(node2);
                        if (node1.Y <= node2.Y & node1.X <= node2.X)
                        {
                            this.Move(new CopyData(0, 0, 0), node1, node2);
                        }
                        else
                        {
                            this.Move(new CopyData(0, 0, 0), node2, node1);
                        }
                    }
                    // The non-Reverse path ends here, so the code below runs only in Reverse mode.
                    return ;
                }

                // Reverse mode swaps each choice above: the axis-plane case passes node1 first, an
                // ordered pair node2 first, and any other pair node1 first.
                if (!LocateSystems.IsBasedOnPrimaryWorld)
                {
                    var dp = LocateSystems.GetCurrentDefaultPlane();
                    if (dp.IsAsix)
                    {
                        this.Move(new CopyData(0, 0, 0), node1, node2);
                        return;
                    }
                    node1 = this.LocateSystem.Inverse().ToLocateSystemPoint(node1);
                    node2 = this.LocateSystem.Inverse().ToLocateSystemPoint(node2);
                    if (node1.Y <= node2.Y & node1.X <= node2.X)
                    {
                        this.Move(new CopyData(0, 0, 0), node2, node1);
                    }
                    else
                    {
                        this.Move(new CopyData(0, 0, 0), node1, node2);
                    }
                }
                else
                {
                    var dp = LocateSystems.GetCurrentDefaultPlane();
                    if (dp.IsAsix)
                    {
                        this.Move(new CopyData(0, 0, 0), node1, node2);
                        return;
                    }
                    node1 = this.LocateSystem.Inverse().ToLocateSystemPoint(node1);
                    node2 = this.LocateSystem.Inverse().ToLocateSystemPoint(node2);
                    if (node1.Y <= node2.Y & node1.X <= node2.X)
                    {
                        this.Move(new CopyData(0, 0, 0), node2, node1);
                    }
                    else
                    {
                        this.Move(new CopyData(0, 0, 0), node1, node2);
                    }
                }
            }
        }


        protected virtual GeometricSection createsection()
        {
            // Returns null unless overridden, and UpdateStructureElementInner stores that null in
            // Section.
            return null;
        }

        /// <summary>
        /// The cast requires FrameMaterial to hold a FrameConcreteMaterial or null; any other type
        /// throws InvalidCastException.
        /// </summary>
        FrameConcreteMaterial IAncharableObject.Material { get => (FrameConcreteMaterial)this.FrameMaterial; set => this.FrameMaterial = value; }
        float IAncharableObject.GetH() => this.H;
        static RetainWall()
        {
            EntityCreater.IntilizeEntities();
            AutoSavableRegistr<RetainWall>.Instance.RegisterToAutoSave();
        }
        StructureElement IAncharableObject.StructureElement => this;
    }

    // RetainWallKonsol's members are in RetainWallKonsol.cs; this part registers it for saving.
    public partial class RetainWallKonsol : RetainWall
    {
        /// <summary>
        /// Registered separately because each type's static constructor runs only for that type.
        /// </summary>
        static RetainWallKonsol()
        {
            EntityCreater.IntilizeEntities();
            AutoSavableRegistr<RetainWallKonsol>.Instance.RegisterToAutoSave();
        }


    }
}
