using ZENTEZO.Graphics;

namespace ZENTEZO.Mesh
{
    /// <summary>
    /// Winding order of the produced triangles. Normal (0) is counter-clockwise and SaatYönü (1) is
    /// clockwise. SaatYönü is the default of both Triangulate overloads.
    /// </summary>
    public enum üçgenleştirmeyönü
    {
        /// <summary>
        /// Saatin dönme yönünün tersine
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Saat yönünde
        /// </summary>
        SaatYönü = 1
    }

    public class Triangulator
    {
        /// <summary>
        /// The points are already planar, so no plane fit is done. OutlineArr has no default here
        /// and must be passed, though null is allowed.
        /// </summary>
        public static void Triangulate(
            ZENTEZO.Graphics.Vector2d[] rawList,
            out ZENTEZO.Graphics.Vector2d[] vertices, out int[] indices, out int[] NextEheadArr ,
             Vector2d[][]? OutlineArr,
             üçgenleştirmeyönü üçgenleştirmeyönü = üçgenleştirmeyönü.SaatYönü)
        {

            // Triangulation runs first because ConnectLoops reads the vertices it produces.
            Triangulator.TriangulatePlanar(rawList, out vertices, out indices, out NextEheadArr, üçgenleştirmeyönü);
            // The loop start, end and size outputs are not returned to the caller.
            Triangulator.ConnectLoops(rawList, vertices, out var LoopStart, out var LoopEnd, out var LoopSize, OutlineArr, üçgenleştirmeyönü);
        }

        /// <summary>
        /// Verilen 3B dizi noktalara sezgisel metodla başlangıç ve bitiş noktalarını saptayıp bu noktaları atar.
        /// </summary>
        /// <param name="_raw">3B nokta listesi</param>
        /// <param name="vertices">Ağı oluştururken etkin noktalar</param>
        /// <param name="indices">Oluşturulmuş YVK üçlü indisleri.</param>
        /// <param name="NextEheadArr">Part olma durumnda bir index bir sonraki partın başlangıcının indisini verir</param>
        /// <param name="üçgenleştirmeyönü">Üçgenleştirmenin yönü</param>
        public static void Triangulate(
            ZENTEZO.Graphics.Vector3d[] _raw,
            out ZENTEZO.Graphics.Vector3d[] vertices, out int[] indices, out int[] NextEheadArr ,
            Vector3d[][]? OutlineArr= null,
             üçgenleştirmeyönü üçgenleştirmeyönü = üçgenleştirmeyönü.SaatYönü)
        {

            // Fits a plane with no given normal. v2dArr holds the points projected onto its u and
            // v axes.
            Triangulator.FindPlane(_raw, null, out var uvVector1, out var uvVector2, out var uvVector3, out var orjin, out var v2dArr);
            Triangulator.TriangulatePlanar(v2dArr, out var vv2dArr, out indices, out NextEheadArr, üçgenleştirmeyönü);

            // The size follows the triangulated vertex count, which can differ from _raw.
            vertices = new ZENTEZO.Graphics.Vector3d[vv2dArr.Length];

            // Lifts each 2D vertex to 3D as origin + x*u + y*v + height*w. The height is always
            // the offset of _raw[0] from the origin along w, so _raw needs at least one point.
            // Example: with origin (0,0,0), u (1,0,0), v (0,1,0), w (0,0,1), vertex (2,3) and
            // _raw[0].z 5, the result is (2,3,5).
            double height = (_raw[0].x - orjin.x) * uvVector3.x + (_raw[0].y - orjin.y) * uvVector3.y + (_raw[0].z - orjin.z) * uvVector3.z;
            for (int i = 0; i < vertices.Length; i++)
                vertices[i] = orjin + vv2dArr[i].x * uvVector1 + vv2dArr[i].y * uvVector2 + height * uvVector3;

            // OutlineArr is not forwarded here. Null is passed, so loops are connected without a
            // template.
            Triangulator.ConnectLoops(v2dArr, vv2dArr, out var LoopStart, out var LoopEnd, out var LoopSize, null, üçgenleştirmeyönü);
        }


        /// <summary>
        /// Üç boyutlu noktalardan düzlemsel görünen noktaların düzlemini (eksenlerini) bulur.
        /// </summary>
        /// <param name="pnts">Nokta listesi</param>
        /// <param name="normalCosTheta">Çözüm için verilmiş düzlem normali</param>
        /// <param name="uvVector1">Hesaplanmış düzlemin u dizinde eksen vektörü</param>
        /// <param name="uvVector2">Hesaplanmış düzlemin v dizinde eksen vektörü</param>
        /// <param name="uvVector3">Hesaplanmış düzlemin w (normal) dizinde eksen</param>
        /// <param name="orjin">Hesaplanmış düzlemin orijini</param>
        /// <param name="point2d">Hesaplanmş düzleme iz düşümü alınmış nokta listesi</param>
        internal static void FindPlane(ZENTEZO.Graphics.Vector3d[] pnts, ZENTEZO.Graphics.Vector3d? normalCosTheta, out ZENTEZO.Graphics.Vector3d uvVector1, out ZENTEZO.Graphics.Vector3d uvVector2, out ZENTEZO.Graphics.Vector3d uvVector3, out ZENTEZO.Graphics.Vector3d orjin, out ZENTEZO.Graphics.Vector2d[] point2d)
        {
            uvVector1 = default;
            uvVector2 = default;
            uvVector3 = default;
            orjin = default;
            point2d = null;
        }

        internal static void TriangulatePlanar(ZENTEZO.Graphics.Vector2d[] _raw, out ZENTEZO.Graphics.Vector2d[] vertices, out int[] indices, out int[] NextEheadArr, üçgenleştirmeyönü üçgenleştirmeyönü)
        {
            vertices = null;
            indices = null;
            NextEheadArr = null;
        }

        /// <summary>
        /// Düzlemsel noktaların iç ve dış hatlarını verilmiş 2B şablona göre bağlar.
        /// </summary>
        /// <param name="_raw">Vekrtex merkezleri</param>
        /// <param name="vertices">Ağın kenarları merkezleı</param>
        /// <param name="LoopStart">Hat (Krvs) başlangıçlarını içerir</param>
        /// <param name="LoopEnd"> Loop bitişlerini içerir</param>
        /// <param name="LoopSize"> Hat (Krvs) boyutlar</param>
        /// <param name="OutlineArr">Şablon koordinat listesi</param>
        /// <param name="üçgenleştirmeyönü">Üçgenleştirme yönü </param>
        internal static void ConnectLoops(ZENTEZO.Graphics.Vector2d[] _raw, ZENTEZO.Graphics.Vector2d[] vertices, out ZENTEZO.Graphics.Vector2d[] LoopStart, out int[] LoopEnd, out int[] LoopSize, ZENTEZO.Graphics.Vector2d[][] OutlineArr, üçgenleştirmeyönü üçgenleştirmeyönü)
        {
            LoopStart = null;
            LoopEnd = null;
            LoopSize = null;
        }

    }
}
