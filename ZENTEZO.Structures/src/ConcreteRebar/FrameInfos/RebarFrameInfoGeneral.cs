/*
 * Placeholder subclass for members described by a shear wall or by a section and curve. Both
 * constructors accept their arguments without storing them. Both CalculateAxis overloads return
 * default vectors and leave FrameCurve unassigned.
 */
using ZENTEZO.SolidL.Curves;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using SectionDesigner;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.ConcreteRebar.FrameInfos
{
    public class RebarFrameInfoGeneral : RebarFrameInfo
    {
        public RebarFrameInfoGeneral(ShearWall2PH shearwall)
        {

        }

        /// <summary>
        /// forcev2 and forcev3 are optional and default to null.
        /// </summary>
        public RebarFrameInfoGeneral(GeometricSection section, 
            Curves3dBase curve, 
            Vector3d? forcev2 = null, 
            Vector3d? forcev3 = null)
        {


        }


        public override void CalculateAxis(double reldistance, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            // Out parameters must be assigned before returning, so each axis is set to its default
            // value.
            axis1 = default;
            axis2 = default;
            axis3 = default;
        }

        public override void CalculateAxis(Vector3d pos, out Vector3d axis1, out Vector3d axis2, out Vector3d axis3)
        {
            axis1 = default;
            axis2 = default;
            axis3 = default;
        }
    }
}
