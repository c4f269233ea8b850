using CadDrawing.HiddenLines;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Namings;

namespace CadDrawing
{
    /// <summary>
    /// Section view of a main drawing. It has no parts, and its hidden-line and auto-dimension
    /// steps do nothing.
    /// </summary>
    public class SectionViewDrawing:DrawingBase
    {
        private DrawingBase bp;
        public DrawingBase MainDrawing { get=>bp;
            set=>bp = value; }
        public SectionViewDrawing(DrawingBase maindrawing,DrawingBound bound):base()
        {
            this.MainDrawing = maindrawing;
        }


        public override IDrawingPart[] GetDrawingPart()
        {
            

            return new IDrawingPart[0]; ;
        }
        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {


        }
        internal override void CreateAutoDimensionsInner()
        {


        }

        /// <summary>
        /// Every section view gets the same label.
        /// </summary>
        public override string DisplayName { get
            {
                return "A-A";
                 }
        }
    }
}
