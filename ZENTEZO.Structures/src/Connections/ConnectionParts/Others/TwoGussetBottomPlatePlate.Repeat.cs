/*
 * A plate between two bottom triangular gussets. It depends on both gussets, and its mid-plane
 * position is the midpoint of the To ends of each gusset's last section part solid. CreateCopy
 * keeps the same gusset objects and copies B, H and the section creator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.MeshEntities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Graphics.Drawing.Module;
using ZENTEZO.Structures.CalculationOptions;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Definition.ListContainer;
using ZENTEZO.Structures.Definition.Sections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Others
{
    public class TwoGussetBottomPlatePlate : PartPlate
    {
        internal TwoGussetBottomPlatePlate()
        {
                
        }
        public TwoGussetBottomPlatePlate(PartGussetTriangleBottom plate1, PartGussetTriangleBottom plate2)
        {

        }
        public PartGussetTriangleBottom Plate1 { get; set; }
        public PartGussetTriangleBottom Plate2 { get; set; }
        /// <summary>
        /// Both gussets are returned, including a null entry for one that has not been set.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            return new List<ConnectionElement>() { Plate1, Plate2 }.ToArray();
        }
        protected override void CreateInner()
        {

        }

        protected override void UpdateInner()
        {

        }

        public float B { get; set; }
        public float H { get; set; }

        void setup()
        { 


        }
        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // Both gussets must be set and each must have at least one section part. Gussets
                // ending at (0,0,0) and (100,0,50) put the plate's mid plane at (50,0,25).
                return (Plate1.SectionPArts[Plate1.SectionPArts.Length-1].TryGetSolid.To + Plate2.SectionPArts[Plate2.SectionPArts.Length - 1].TryGetSolid.To) / 2;
            }
        }

        protected override void SetAutoSize(BoltPartAutoSizerInfo info)
        {
        }
  
        /// <summary>
        /// Creates the same runtime type through its non-public constructor. Plate1 and Plate2 are
        /// the source's own objects, so the copy depends on the same gussets.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            TwoGussetBottomPlatePlate PartPlate = Activator.CreateInstance(GetType(), true) as TwoGussetBottomPlatePlate;
            PartPlate.SectionCreator = SectionCreator.Copy() as THF;
            PartPlate.Plate1 = Plate1;
            PartPlate.Plate2 = Plate2;
            PartPlate.B = B;
            PartPlate.H = H;
            return PartPlate;
        }
    }
}
