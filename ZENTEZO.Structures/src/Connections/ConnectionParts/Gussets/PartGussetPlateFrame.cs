/*
 * Declares a gusset plate part tied to a main frame and to a second plate through a
 * GussetPlatePlateDock. It carries outer and inner corner chamfers, a size of B by H and an offset
 * along its normal. Its create and update steps and its axis helper contain no statements, and it
 * reports the default vector as its mid-plane position.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using System;
using static System.Math;

namespace ZENTEZO.Structures.Connections.ConnectionParts.Gussets
{
    /// <summary>
    /// Purlin
    /// </summary>
    public class PartGussetPlateFrame : PartPlate
    {

        public PartGussetPlateFrame() {}
        public PartGussetPlateFrame(Frame mainplate, PartPlate otherplate, GussetPlatePlateDock dock)
        {
        }

        /// <summary>
        /// choufai kham bairoon
        /// </summary>
        public ChamferBase ChamferOut { get; set; }

        /// <summary>
        /// choufai kham daroon
        /// </summary>
        public ChamferBase ChamferIn { get; set; }


        /// <summary>
        /// Returns null rather than an empty array.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }

        ///<summary>
        ///مسکن اصلی
        ///</summary>
        public Frame MainPlate { get; set; }

        /// <summary>
        /// maskan kochak
        /// </summary>
        public PartPlate OtherPlate { get; set; }


        public GussetPlatePlateDock Dock { get; set; }



        /// <summary>
        /// markaz plate
        /// </summary>
        public Vector3d center { get; set; }

        /// <summary>
        /// H, B and NormalOfset start at zero, since nothing here initialises them.
        /// </summary>
        public float H { get; set; }
        public float B { get; set; }
        public float NormalOfset { get; set; }

        protected override void CreateInner()
        {
        }

        protected override void UpdateInner()
        {
        }

        private void findaxis()
        {
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // The mid-plane position is the default Vector3d whatever Position or center hold.
                return default(Vector3d);
            }
        }

        public override ConnectionElement CreateCopy()
        {
            // The copy is made by the parameterless constructor alone, so none of this part's
            // properties, chamfers or dock are carried over to it.
            var c = new PartGussetPlateFrame();
            return c;
        }
    }
}
