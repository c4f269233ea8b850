using CoreApi.Alingment;
using CoreApi.AutoSaving;
using CoreApi.Design.SectionClass;
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Controls;
using SectionDesigner;

namespace ZENTEZO.Structures.FrameSections
{
    public class SectionSelector : AutoSavable
    {
        #region Fields
        internal SectionSelectorSectionType sectype = 0;

        FrameRotateDock rnock;
        float rotateangle = 0;

        bool flipx = false;
        bool flipy = false;
        #endregion

        #region Properties
        public SectionSelectorSectionType SectionType
        {
            get
            {
                return default;
            }

            set
            {
      
            }
        }


        #endregion

        #region Constructor

        public SectionSelector()
        {

        }

        public SectionSelector(GeometricSection section)
        {

        }

        public SectionSelector(SectionSelector selector)
        {
           
        }

        #endregion

        #region methods
        public bool IsEqual(SectionSelector other)
        {
            return true;
        }

        #endregion
        #region Properties

        /// <summary>
        /// Kesit tanımı
        /// </summary>
        public GeometricSection Section
        {
            get { return null; }
            set { }
        }


        #endregion

        #region Properties

        public FrameRotateDock RotateDock
        {
            get
            {
                return default;
            }

            set
            {
         
            }

        }

        public float RotationAngle
        {
            get
            {
                return 0f;
            }

            set
            {
         
            }
        }

        public bool FlipX
        {
            get
            {
                return true;
            }

            set
            {
            }
        }

        public bool FlipY
        {
            get
            {
                return true;
            }

            set
            {

            }
        }

        #endregion

        #region Methods

        public virtual SectionSelector CreateCopyProperties()
        {
 

            return null;
        }
        #endregion
    }

}
