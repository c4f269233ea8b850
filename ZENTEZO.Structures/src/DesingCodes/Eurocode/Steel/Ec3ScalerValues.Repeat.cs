using CoreApi.AutoSaving;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel
{
    /// <summary>
    /// EC3 kat sabitlerini tanımlar.
    /// </summary>
    public class Ec3ScalerValues : AutoSavable
    {
        #region Properties




        /// <summary>
        /// İmperfection Value
        /// </summary>
        public float ImperfectionValue
        {
            get; set;
        }
        /// <summary>
        /// Gama 0
        /// </summary>
        public float gama0
        {
            get; set;
        }
        /// <summary>
        /// Gama 1
        /// </summary>
        public float gama1
        {
            get; set;
        }
        /// <summary>
        /// Gama 2
        /// </summary>
        public float gama2
        {
            get; set;
        }

        #endregion

        /// <summary>
        /// The imperfection value and all gamma factors start at 0 until they are set.
        /// </summary>
        public Ec3ScalerValues()
        {

        }

        /// <summary>
        /// One shared instance, so a change made through it is seen by every reader.
        /// </summary>
        public static Ec3ScalerValues CurrentValues = new();

    }
}
