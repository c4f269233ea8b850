using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// göri çıkarıcı içeren solidrin birinde kesme yapıyor
    /// </summary>
    public partial class SolidCutShape
    {
        /// <summary>
        /// Profil düzlemine göre dahili kesit olarak çizim için
        /// </summary>
        public SolidCutEdge[] Edges
        {
            get => edges;
            set
            {
                // The array reference is stored as given, not copied, so later changes to the
                // caller's array also change this shape's edges. Null is accepted.
                edges = value;
            }
        }
        /// <summary>
        /// son yüzeyi arıyacağız
        /// </summary>
        public PlaneD Plane { get; set; }
        /// <summary>
        /// Yönü
        /// </summary>
        public Vector3d ExtrudeDir { get; set; }
        /// <summary>
        /// uzunluğu
        /// </summary>
        public double ExtrudeLenght
        {
            get => extrudeLenght;
            set
            {
                // No range check is made: zero, negative or NaN lengths are stored as they are.
                extrudeLenght = value;
            }
        }
        /// <summary>
        /// Profilin içindeki noktalar olacak
        /// </summary>
        /// <param name="points"></param>
        public SolidCutShape(Vector3d[] points,Vector3d extrudedir,double extrudelenght)
        {
            // The plane through the first point, square to the extrusion, its Vector1 along the
            // first edge; the edges join the points in their order, the last back to the first.
            var plane = new PlaneD(points[0], extrudedir.Normalize()) { Vector1 = (points[1] - points[0]).Normalize() };
            var v2 = plane.Normal.Cross(plane.Vector1);
            var p2 = points.Select(p => new Vector2d((p - plane.Origin).Dot(plane.Vector1), (p - plane.Origin).Dot(v2))).ToArray();
            Plane = plane;
            Edges = p2.Select((p, i) => new SolidCutEdge { P1 = p, P2 = p2[(i + 1) % p2.Length] }).ToArray();
            ExtrudeDir = extrudedir;
            ExtrudeLenght = extrudelenght;
        }

        /// <summary>
        /// The outline moved ExtrudeLenght along ExtrudeDir.
        /// </summary>
        public ZENTEZO.SolidL.Solid GetSolid()
        {
            var v2 = Plane.Normal.Cross(Plane.Vector1);
            return ZENTEZO.SolidL.Solid.CreateExtrudeSolid(Edges.Select(e => Plane.Origin + Plane.Vector1 * e.P1.x + v2 * e.P1.y).ToArray(), ExtrudeDir, ExtrudeLenght);
        }

        private SolidCutEdge[] edges;

        private double extrudeLenght;
        
    }
    /// <summary>
    /// solidin kesmesinde kullanılan kesme kenarı
    /// </summary>
    public class SolidCutEdge
    {
        /// <summary>
        /// başlangıç noktası
        /// </summary>
        public Vector2d P1 { get; set; }
        /// <summary>
        /// Bitiş noktası
        /// </summary>
        public Vector2d P2 { get; set; }
        /// <summary>
        /// Radiusu
        /// </summary>
        public float Radius
        {
            get => radius;
            set
            {
                radius = value;

            }
        }

        /// <summary>
        /// Stays 0 until set; the setter accepts negative values without complaint.
        /// </summary>
        private float radius;
    }
}
