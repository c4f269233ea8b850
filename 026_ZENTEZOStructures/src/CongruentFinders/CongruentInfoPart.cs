using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;

namespace ZENTEZO.Structures.CongruentFinders
{
    /// <summary>
    /// Detail seviyesinde olan ve çizilebilen parçaların eşitlik için modellendiği yer
    /// </summary>
    public class CongruentInfoPart : CongruentInfo
    {
        #region Ctor
        /// <summary>
        /// No base(...) call is written, so CongruentInfo's parameterless constructor runs first.
        /// ParentDrawingElement is a public field, so any caller may reassign it.
        /// </summary>
        public CongruentInfoPart(IDrawingPart part)
        {
           
        }
        #endregion
        #region Methods

        private void Createfaceinfos(List<SolidFace> faces)
        {
            
        }

        private void create_equalityinfos()
        {
          
        }
        #endregion
        /// <summary>
        /// Elemanın ait olduğu drawing part
        /// </summary>
        public IDrawingPart ParentDrawingElement;
    }
}
