using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public abstract partial class TrussRectangleBase
    {
        /// <summary>
        /// A rectangle truss from node1 to node2 with the given division count, height and gutter
        /// distance (the height is measured along Z, as CreteAndUpdateChord lays it). The sizes
        /// come first: setting the points lays the chords.
        /// </summary>
        protected TrussRectangleBase(Vector3d node1, Vector3d node2, int bölümsayısı, double yanyükseklik, double olukmesafesi, Vector3d updirection)
        {
            SplitInfo = new SplitInfo() { N = bölümsayısı };
            h = (float)yanyükseklik;
            SolYagmurOlukMesafesi = (float)olukmesafesi;
            SagYagmurOlukMesafesi = (float)olukmesafesi;
            X1 = node1.x; Y1 = node1.y; Z1 = node1.z;
            X2 = node2.x; Y2 = node2.y; Z2 = node2.z;
        }
    }
}
