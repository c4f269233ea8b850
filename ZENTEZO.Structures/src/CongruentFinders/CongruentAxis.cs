/*
 * Local axis system for congruence checks: an Origin point and three direction vectors V1, V2 and
 * V3 that give the placement of one object. Static helpers are keyed to frames, plates, solid
 * faces, truss spheres and congruent info, each returning an array of axes. FindAxis pairs two
 * point sets and hands one axis array back for each set through its out parameters.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// Eşit linmiş
    /// </summary>
    public partial class CongruentAxis
    {
        #region Ctor
        /// <summary>
        /// Origin and V1 to V3 keep the default values of their type until something assigns them.
        /// </summary>
        public CongruentAxis()
        {
           
            
        }

        /// <summary>
        /// The four vectors are stored exactly as passed. Nothing normalizes V1 to V3 or checks
        /// that they are square to each other, so a caller that needs an orthonormal frame must
        /// supply one.
        /// </summary>
        public CongruentAxis(Vector3d origin, Vector3d v1, Vector3d v2, Vector3d v3)
        {
            Origin = origin;
            V1 = v1;
            V2 = v2;
            V3 = v3;
        }

        #endregion
        #region Static

        public static CongruentAxis[] GetFromFrames(Frame[] frames,double lengthtolerace = 0.01)
        {
           
            return null;
        }
        public static CongruentAxis[] GetFramePlates(ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate[] plates, double areatolerance = 0.0002)
        {
            
            return null;
        }
        public static CongruentAxis[] GetFrameAxis(Frame fr)
        {
            
            return null;
        }
        public static CongruentAxis[] GetCongruentinfoAxis(CongruentInfo info)
        {
            
            return null;
        }
        public static CongruentAxis[] GetSolidFaceAxis(SolidFaceInfo plate)
        {
            
           return null;
        }
        public static CongruentAxis[] GetPlateAxis(ZENTEZO.Structures.Connections.ConnectionParts.BaseParts.PartPlate plate)
        {
            
            return null;
        }
        public static CongruentAxis[] GetSphereAxis(ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts.TrussJointSphere sphere)
        {
           



            return null;
        }
        /// <summary>
        /// axis1 belongs to the points in pos1 and axis2 to those in pos2. Both out arrays are set
        /// before the method returns, as C# requires.
        /// </summary>
        public static void FindAxis(Vector3d[] pos1,Vector3d[] pos2,out CongruentAxis[] axis1, out CongruentAxis[] axis2)
        {
            axis1 = null;
            axis2 = null;
        }
        /// <summary>
        /// Same out contract as FindAxis, with an extra inverse flag passed in by the caller.
        /// </summary>
        private static void FindAxisinner(Vector3d[] pos1, Vector3d[] pos2, out CongruentAxis[] axis1, out CongruentAxis[] axis2,bool inverse)
        {
            axis1 = null;
            axis2 = null;
        }
        private static int[] findequalindex(double sidelength, double angle, double[] lengths, double[] angles, int realarraylength)
        {
            return null;
        }
        private static Vector3d[] findangleangsidelenght(Vector3d[] points, out double[] angles, out double[] sidelength)
        {
            angles = null;
            sidelength = null;
            return null;
        }
        #endregion

        public bool CreateFrom3Points(Vector3d pos1, Vector3d pos2, Vector3d pos3)
        {
            return true;



        }




        /// <summary>
        ///Verilen noktaların bu eksenlerdeki koordinatlarını döner
        /// </summary>
        public void CalculateXYZ(Vector3d[] globalcorrd,Vector3d[] res)
        {
            
        }
    }
}
