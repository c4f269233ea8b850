using ZENTEZO.Structures.Namings;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// Tüm assemblylerin modellendiği derece
    /// </summary>
    public class CongruentInfoAssembly:CongruentInfo
    {
        #region Ctor
        /// <summary>
        /// No base(...) call is written, so CongruentInfo's parameterless constructor runs before
        /// this body.
        /// </summary>
        public CongruentInfoAssembly(DrawingAssembly assembly)
        {
            


        }
        #endregion
        #region Methods
        private void Createfaceinfos()
        {
           
        }
        private void setaxis()
        {

        }

        #endregion
    }
}
