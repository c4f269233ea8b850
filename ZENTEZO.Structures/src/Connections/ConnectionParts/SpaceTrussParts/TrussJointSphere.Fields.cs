using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Namings;
using ZENTEZO.SolidL;
using System.Runtime.CompilerServices;
namespace ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts
{


    /// <summary>
    /// Sphere node of a space truss; the frames array holds the members that meet at it.
    /// </summary>
    public partial class TrussJointSphere : Part
    {

        /// <summary>
        /// Top konik dairenin tepe noktası tepe noktası ile solid merkezi birikince üsteki her yüzeyi kesicek bir frame 
        /// </summary>
        private Frame[] frames;

        /// <summary>
        /// Ön kesimli Cıvata çapı
        /// </summary>
        internal float d;

        /// <summary>
        /// Kafadan açılan derin yüzeyin cıvata çapından ne kadar daha derin olacağı
        /// </summary>
        public float[] cutd;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCylindir()
        {
        }

    }
}
