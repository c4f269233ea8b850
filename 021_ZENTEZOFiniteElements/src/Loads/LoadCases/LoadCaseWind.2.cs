using ZENTEZO.FeMesher;
using ZENTEZO.FeMesher.Mesh;
using ZENTEZO.FiniteElements.Mesh.ColourProviders;
using ZENTEZO.FiniteElements.Mesh.SurfaceElements;
using ZENTEZO.FiniteElements.Solvers;
using ZENTEZO.FiniteElements.Math;
using System.Numerics;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// Static Statik tipinde bir yükdurumu
    /// </summary>
    public class LoadCaseWind : LoadCaseStatic
    {

        /// <summary>
        /// True ise rüzgar hesabını eurocode'dan yapar,false ise oluşturulan input yüklerini kullanır
        /// </summary>
        public bool useeurocode;

        float hr;

        /// <summary>
        /// constructor
        /// </summary>
        internal LoadCaseWind()
            : base()
        {
            
        }

        /// <summary>
        /// constructor
        /// </summary>
        public LoadCaseWind(float angle)
            : base()
        {

        }
        /// <summary>
        /// solver'da eurocode otomatik modda çalışmak için kullanılır
        /// </summary>
        /// <param name="yapı"></param>
        protected internal override void CreateAutomaticLoad(FeStructure yapı)
        {

        }


        /// <summary>
        /// hesaplama için rüzgar yönü ilgili açı
        /// </summary>
        public float WindAngle
        {
            get { return default; }
            set
            {

            }
        }

        /// <summary>
        /// rüzgardan bağımsız tüm fonksiyonlarda geçerli
        /// </summary>
        /// <returns></returns>
        protected override CaseDirection? Getdirection()
        {
            return default;
        }

        public override string LoadTypeSymbol
        {
            get { return default; }
        }
    }
}
