using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses
{
    public abstract partial class TrussTriangleBase
    {
        /// <summary>
        /// A triangle truss from node1 to node2 with the given division count, mid height and gutter
        /// distance, laid at once (its height measured along Z, as CreteAndUpdateChord lays it).
        /// </summary>
        protected TrussTriangleBase(Vector3d node1, Vector3d node2, int bölümsayısı, double ortayükseklik, double olukmesafesi)
        {
            SplitInfo = new SplitInfo() { N = bölümsayısı };
            h = (float)ortayükseklik;
            SolYagmurOlukMesafesi = (float)olukmesafesi;
            SagYagmurOlukMesafesi = (float)olukmesafesi;
            CreateTruss(node1, node2);
        }
    }
}
