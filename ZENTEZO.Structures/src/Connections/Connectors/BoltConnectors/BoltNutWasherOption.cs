using CoreApi.AutoSaving;
using System;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    /// <summary>
    /// Boltun var olan alana ek olarak özelleştirmek için kullanılır
    /// </summary>
    public partial class BoltNutWasherOption : AutoSavable, ICloneable
    {
        /// <summary>
        /// All four options start enabled; the connectors turn off the ones they do not use.
        /// </summary>
        public BoltNutWasherOption()
        {
        }

        /// <summary>
        /// Cıvatanın dişli alan dışındaki kısımda oluşrursa
        /// true olarak önerildiği anlama gelir.
        /// false olarak önerildiği dişli düz kısımın
        /// tamamını kapsar anlamına gelir.
        /// </summary>
        public bool BoltWasherEnable { get; set; } = true;

        /// <summary>
        /// Cıvataya yük yolunda ek yer kullanamak için
        /// Çıvataya rondela ekler
        /// </summary>
        public bool NutWasherEnable { get; set; } = true;

        /// <summary>
        /// Cıvataya yük yolunda ek yer kullanamak için sabitlik veren somuna rondela ekler
        /// </summary>
        public bool NutExtraWasherEnable { get; set; } = true;

        /// <summary>
        /// Cıvataya yük yolunda ek yer kullanamak için sabitlik veren ek somun ekler
        /// </summary>
        public bool ExtraNutEnable { get; set; } = true;

        /// <summary>
        /// Bolt seçilen bu nesne ile aynı mı
        /// </summary>
        public bool IsEqual(BoltNutWasherOption other) => other is object && BoltWasherEnable == other.BoltWasherEnable && NutWasherEnable == other.NutWasherEnable && NutExtraWasherEnable == other.NutExtraWasherEnable && ExtraNutEnable == other.ExtraNutEnable;

        /// <summary>
        /// Copies all four flags into a new instance, so each bolt can hold its own options.
        /// </summary>
        public BoltNutWasherOption CreateCopy()
        {
            return new BoltNutWasherOption
            {
                ExtraNutEnable = ExtraNutEnable,
                BoltWasherEnable = BoltWasherEnable,
                NutWasherEnable = NutWasherEnable,
                NutExtraWasherEnable = NutExtraWasherEnable,
            };
        }

        /// <summary>
        /// The explicit ICloneable form returns the same kind of copy as CreateCopy.
        /// </summary>
        object ICloneable.Clone()
        {
            return CreateCopy();
        }
    }
}
