/*
 * Models a plate part between a main plate and a smaller second plate, holding both host plates, a
 * dock, outer and inner corner chamfers, a centre point and sizes as settable properties. Neither
 * constructor keeps its arguments, so callers set MainPlate, OtherPlate and Dock through their
 * properties. CreateCopy hands back a fresh part instead of a duplicate.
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
    /// xarchang baray plate be plate
    /// </summary>
    public class PartGussetPlatePlate : PartPlate
    {
        public PartGussetPlatePlate() { }

        public PartGussetPlatePlate(PartPlate mainplate, PartPlate otherplate, GussetPlatePlateDock dock)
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
        /// Callers get null here, not an empty array, so they must check for null before looping.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }

        ///<summary>
        ///مسکن اصلی
        ///</summary>
        public PartPlate MainPlate { get; set; }

        /// <summary>
        /// maskan kochak
        /// </summary>
        public PartPlate OtherPlate { get; set; }


        /// <summary>
        /// GussetPlatePlateDock declares no members, so a dock tells callers nothing beyond which
        /// instance it is.
        /// </summary>
        public GussetPlatePlateDock Dock { get; set; }



        /// <summary>
        /// markaz plate
        /// </summary>
        public Vector3d center { get; set; }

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
                return default(Vector3d);
            }
        }

        /// <summary>
        /// Only the default constructor runs: none of this part's plates, chamfers or sizes reach
        /// the copy.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            var c = new PartGussetPlatePlate();
            return c;
        }
    }
}
