/*
 * Holds the selector's orientation state: a section type, a rotate dock, a rotation angle starting
 * at 0 and flags for horizontal and vertical flipping.
 */
using CoreApi.Alingment;
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections
{
    public partial class SectionSelector : AutoSavable
    {
        #region Fields
        /// <summary>
        /// Assigning the literal 0 is allowed for any enum and gives the member whose value is
        /// zero, even if none is named.
        /// </summary>
        internal SectionSelectorSectionType sectype = 0;

        FrameRotateDock rnock;
        float rotateangle = 0;

        /// <summary>
        /// Flip flags start false, so a new selector shows the section unflipped.
        /// </summary>
        bool flipx = false;
        bool flipy = false;

        #endregion
        #region Properties
        #endregion
        #region Constructor
        #endregion
        #region methods
        #endregion
        #region Properties
        #endregion
        #region Properties
        #endregion
        #region Methods
        #endregion
    }

}
