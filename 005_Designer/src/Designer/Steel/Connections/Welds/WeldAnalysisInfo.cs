using Designer.Steel;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Graphics;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace Designer.Steel.Connections.Welds
{
    /// <summary>
    /// Weld group properties (area A, second moments Ix, Iy, Iz) and the mesh parts used to turn
    /// joint forces into weld stresses.
    /// </summary>
    public class WeldAnalysisInfo
    {
        public double Fu_min;

        /// <summary>
        /// Whether the member pulls (Pozitive) or pushes (Negative) on the welds under the
        /// combination being designed.
        /// </summary>
        public AxialDir AxialDir;

        /// <summary>
        /// Bas ve ucundan kırpmada kullanılan modeller
        /// </summary>
        internal weldmeshpart[] MeshParts;

        /// <summary>
        /// tek tarafın kaynak etki yüksekliğini ifade eder.
        /// </summary>
        public double a_single;


        /// <summary>
        /// Toplam kaynak alanı
        /// </summary>
        public double A;
        /// <summary>
        /// Kaynağın ortası Ix
        /// </summary>
        public double Ix;
        /// <summary>
        /// Ix ile dikey
        /// </summary>
        public double Iy;
        /// <summary>
        /// Kaynak alanına dik alan momenti
        /// </summary>
        public double Iz;




        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldAnalysisInfo(WeldPart[] weldpart, PartPlate partplate)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldAnalysisInfo(WeldPart[] weldpart)
        {
            
        }

        /// <summary>
        /// Takes an explicit origin, in-plane axes v1 and v2, and the normal of the weld plane.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WeldAnalysisInfo(WeldPart[] weldpart, Vector3d origin, Vector3d v1, Vector3d v2, Vector3d normal)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void create(WeldPart[] weldpart, Vector3d origin, Vector3d v1, Vector3d v2, Vector3d normal)
        {
            findinfos();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void findinfos()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculate_gepometric_properties()
        {

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateForce(double[] forces, weldstressmethod method, out double sigma, out double kesme_par, out double kesme_dik, out double controlstress, out weldmeshpart meshpart)
        {
            sigma = 0;
            kesme_par = 0;
            kesme_dik = 0;
            controlstress = 0;
            meshpart = null;
        }


    }
}
