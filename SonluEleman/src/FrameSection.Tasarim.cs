namespace SonluEleman
{
    public partial class FrameSection
    {
        /// <summary>Kesitin modelin sonuç tablolarındaki (FEModel.Moment3, Torsion1) satırı ve sütunu.</summary>
        public int j, Key;

        /// <summary>
        /// Kesitin üç boyutlu modeli: çizimde üretilen görünümler Content'e eklenir.
        /// </summary>
        public class Model3D
        {
            public List<object> Content = new List<object>();
        }

        /// <summary>Kesitin üç boyutlu modeli.</summary>
        public Model3D TrndModel = new Model3D();
    }
}
