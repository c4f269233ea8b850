using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.ConnectionParts.SpaceTrussParts
{

    /// <summary>
    /// Top jointe bağlı cıvata
    /// </summary>
    public partial class TrussJointSphereBolt : Part
    {
        /// <summary>
        /// Member the bolt belongs to; otherbeam is the second member passed to the constructor.
        /// </summary>
        internal Frame frame;

        internal Frame otherbeam;

        /// <summary>
        ///  Cıvatanın uzunluğu
        /// </summary>
        internal float l;

        /// <summary>
        /// Konik kısmının uzunluğu
        /// </summary>
        internal float lconic;

        /// <summary>
        /// Cıvatın çapı
        /// </summary>
        internal float d;

        /// <summary>
        /// Cıvatanın kafaasında ön kırılımın derinliği
        /// </summary>
        internal float dvida;

        /// <summary>
        ///  Birleşim üçgen için profilin kaç mm sinden kesileceği.. Bu yüzeyi tasarlanan kesme rakamı büyük profillerde
        /// </summary>
        internal float kesimkenarofseti;

        /// <summary>
        /// Takes a float and returns an int; as written it returns 0 for every input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int round(float a)
        {
            return 0;
        }
    }
}
