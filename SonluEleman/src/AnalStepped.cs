/*
 * Holds a control direction kept at unit length and derives from it the index of its dominant
 * axis, which AnalPush uses to index modal and joint freedom arrays.
 */
using Genel;
using System;

namespace SonluEleman
{
    [Serializable]
    public class AnalStepped : AnalCase
    {
        public double InstableDisplacement;
        public double MaxYukHata;
        /// <summary>Kontrol doğrultusu (birim vektör).</summary>
        public Vec3 CONTROLDIR
        {
            get { return controldir; }
            // A zero-length vector is stored unchanged, avoiding division by zero; for example
            // (3,4,0) becomes (0.6,0.8,0).
            set { controldir = value.Length > 0 ? value / value.Length : value; }
        }
        private Vec3 controldir;
        /// <summary>Kontrol doğrultusunun en büyük bileşeninin serbestlik sırası (0 X, 1 Y, 2 Z).</summary>
        public int CONTROLDIRi
        {
            // Ties go to the earlier axis: X wins on equality with the larger of Y and Z, and Y
            // beats Z; (0.6,0.8,0) gives 1.
            get { return System.Math.Abs(controldir.X) >= System.Math.Max(System.Math.Abs(controldir.Y), System.Math.Abs(controldir.Z)) ? 0 : System.Math.Abs(controldir.Y) >= System.Math.Abs(controldir.Z) ? 1 : 2; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalStepped()
        {
        }
    }
}
