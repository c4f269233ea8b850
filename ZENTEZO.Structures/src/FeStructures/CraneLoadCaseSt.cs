using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.FeStructures
{
    public class CraneLoadCaseSt : LoadCaseCrane
    {
        /// <summary>
        /// Both frame arrays are accepted, but the constructor does not store them.
        /// </summary>
        public CraneLoadCaseSt(Frame[] frames1, Frame[] frames2)
        {
        }

        /// <summary>
        /// Override called with the structure. It adds no loads in this class.
        /// </summary>
        protected override void CreateAutomaticLoad(FeStructure yapı)
        {
        }

        /// <summary>
        /// Vinç ağırlığı(traktör ve direk ağırlığı) ton cinsinden.
        /// </summary>
        public float CraneWeight { get; set; }

        /// <summary>
        /// her bir frame elemanından yük alınacak düğüm sayısı.
        /// örneğin vinçli malzeme yolunda 6 mertek ve 2 adet frame elemanı
        /// olsun splitcount=3 ise 3 traktör konumu mevcuttur.
        /// </summary>
        public int SplitCount { get; set; }

        /// <summary>
        /// A plain void method whose name matches the crane load case concept. It is not a
        /// constructor.
        /// </summary>
        public void CraneLoadCase()
        {
        }
    }
}
