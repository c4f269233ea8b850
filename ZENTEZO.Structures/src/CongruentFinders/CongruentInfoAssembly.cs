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
            Parent = assembly;
            ParentElement = assembly;
            PartType = assembly.GetType();
            assembly.CongruentInfoTag = this;
        }

        public DrawingAssembly Parent { get; set; }

        /// <summary>
        /// Keeps the assembly found as the same assembly of its parent.
        /// </summary>
        public void UpdateLasts()
        {
            Parent.CongruentInfoTag = this;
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
