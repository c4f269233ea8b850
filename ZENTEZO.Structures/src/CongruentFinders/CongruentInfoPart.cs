using ZENTEZO.SolidL;
using ZENTEZO.Structures.Namings;
using System.Collections.Generic;
using System.Linq;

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
            ParentDrawingElement = part;
            ParentElement = part;
            Parent = part;
            PartType = part.GetType();
            part.CongruentInfoTag = this;
        }

        /// <summary>
        /// The main part of the part's congruent group (the part itself until one is chosen).
        /// </summary>
        public IDrawingPart Parent { get; set; }

        /// <summary>
        /// The other parts of the project that are congruent with this part.
        /// </summary>
        public IDrawingPart[] getsimilarparts()
        {
            return (ParentDrawingElement.Structure?.GetProjectParts() ?? new IDrawingPart[0])
                .Where(yy => yy != ParentDrawingElement && yy.CongruentInfoTag != null && IsEqual(yy.CongruentInfoTag))
                .ToArray();
        }

        /// <summary>
        /// Keeps the main part found as the part's same part; a part whose main part changed is
        /// to be named again.
        /// </summary>
        public void UpdateLasts()
        {
            var naming = ParentDrawingElement.Naming;
            if (naming.SamePart != Parent || naming.PartName == null)
                Parent.Naming.isrequirenaming = true;
            naming.SamePart = Parent;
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
