/*
 * Declares the double-channel crane column. Both constructors pass straight to ColumnGroup, and
 * SetValues and CreateParts are empty overrides. Bx, hara and the two sections are plain
 * auto-properties that start at zero or null, with no defaults set.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;
using System.Windows.Controls;
using UnitConversionLib;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    public class DoubleChannelCrane : ColumnGroup
    {

        #region Fields

        float bx;
        float haraValue;

        #endregion

        #region Constructors

        public DoubleChannelCrane() : base()
        {
        }

        public DoubleChannelCrane(Vector3d p1, float h) : base(p1, h)
        {
        }

        #endregion

        #region Methods

        protected override void SetValues()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The bx field is kept apart from this property; setting Bx does not change bx.
        /// </summary>
        [Category("Size")]
        public float Bx{ get; set; }
        
        public float hara{ get; set; }

        public ChannelSection ColumnSection { get; set; }

        public SectionDesigner.GeometricSection ColumnInnerSection { get; set; }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Empty, so this kind adds nothing to the frames list.
        /// </summary>
        protected override void CreateParts()
        {
        }


        #endregion

    }

}
