/*
 * Declares a column group with two size settings, Bx and ColumnSection, both grouped under the
 * Size category when shown in a property grid. Its constructors hand their arguments straight to
 * the ColumnGroup base and do no setup of their own.
 */
using ZENTEZO.FiniteElements.StructurePoints;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.FrameSections.Steel;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.GenericElements;
using System.Collections.Generic;
using System.ComponentModel;
using UnitConversionLib;
using UnitConversionLib.ForcePerLengthUnits;
using UnitConversionLib.ForceUnits;
using UnitConversionLib.LengthUnits;
using UnitConversionLib.MomentUnits;
using UnitConversionLib.StressUnits;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    public class DoubleWideFlange : ColumnGroup
    {

        #region Fields

        float bx;
        List<Frame> frames;

        #endregion

        #region Constructors

        public DoubleWideFlange() : base()
        {
        }



        /// <summary>
        /// Passes the point p1 and the height h to the base constructor unchanged.
        /// </summary>
        public DoubleWideFlange(Vector3d p1, float h) : base(p1, h)
        {
        }

        #endregion

        #region Methods

        protected override void SetValues()
        {
        }

        #region Properties

        [Category("Size")]
        public float Bx{ get; set; }

        /// <summary>
        /// The column's cross-section. Nothing here builds or checks it, so it stays null until a
        /// caller sets it.
        /// </summary>
        [Category("Size")]
        public SectionDesigner.GeometricSection ColumnSection{ get; set; }

        #endregion

        protected override void CreateParts()
        {
        }

        #endregion

    }

}
