using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.SolidVectors;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Base;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// göri çıkarıcı içeren solidrin birinde kesme yapıyor
    /// </summary>
    public class SolidCutShape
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
