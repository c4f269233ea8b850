/*
 * Draws a given part set for a column arrangement. It clips with ClipBuildingElements and creates
 * no automatic dimensions. The first constructor takes its reference point from the view info. The
 * second takes the plane, the plane axes and a separate reference point, reads the cut levels from
 * the view info and builds PlaneInfo. Both then call Calculateshortening, which shortens the
 * parts, clips them for a linear type, and stores the result.
 */
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;

namespace CadDrawing
{
    public class ColumnArrangementDrawing : DrawingBase
    {
       
        /// <summary>
        /// Sets no plane data before Calculateshortening, so a linear-type clip here uses whatever
        /// PlaneInfo the base already holds.
        /// </summary>
        public ColumnArrangementDrawing(Structure parentstructure, IDrawingPart[] drawingparts, ViewInfo viewinfo) : base(parentstructure, null)
        {
            this.DrawingParts = drawingparts;
            this.FrontDirection = viewinfo.Front;
            this.UpDirection = viewinfo.Up;
            this.RightDirection = viewinfo.Right;
            this.PlaneReferencePoint = viewinfo.Referencepoint;
            Calculateshortening();
        }
        public ColumnArrangementDrawing(Structure parentstructure, IDrawingPart[] drawingparts, ViewInfo viewinfo, PlaneD plane, Vector3d planev1, Vector3d planev2,Vector3d refpoint ) : base(parentstructure, null)
        {
            this.DrawingParts = drawingparts;
            this.FrontDirection = viewinfo.Front;
            this.UpDirection = viewinfo.Up;
            this.RightDirection = viewinfo.Right;
            this.PlaneReferencePoint = refpoint;
            Plane = plane;
            PlaneVector1 = planev1;
            PlaneVector2 = planev2;
            // The cut levels come from the view info, while the reference point comes from the
            // separate refpoint argument.
            frontcutdistance = viewinfo.Front_level;
            backcutdistance = viewinfo.Back_level;
            CreatePlaneInfo();
            Calculateshortening();
        }

        private IDrawingPart[] aw;

        protected override void Calculateshortening()
        {
            var strs = DrawingParts;
            if (shorten_object)
            {
                strs = ClipHelper.ShortenDrawingpart(strs, shorten_dir, shorten_offset);
            }
            // In both branches DrawingParts takes the new array, but only the linear branch sets
            // isrecalculate.
            if (type == DetailDimType.Linear)
            {

                DrawingParts = ClipHelper.ClipBuildingElements(strs, PlaneInfo, CreateCutInfo(PlaneInfo));
                isrecalculate = true;
            }
            else
            {
                DrawingParts = strs;
                StaStructureEvents.OnStaStructurePropertyChanged(this, "DrawingParts", strs);
            }
        }

        private void ClipToPlane()
        {
            var strs = DrawingParts;
            var cutinfo = GetCutInfo();
            strs = ClipHelper.ClipBuildingElements(strs, PlaneInfo, cutinfo);
            DrawingParts = strs;
            isrecalculate = true;
        }

        public IDrawingPart[] DrawingParts { get => aw; set => aw = value; }

        public override IDrawingPart[] GetDrawingPart()
        {
            return DrawingParts;
        }

        internal override void CalculateHiddenLineinner(bool iscalculatemultithread)
        {

            CalculateHiddenLine(DrawingParts,iscalculatemultithread, out parteresult);
        }

        internal override void CreateAutoDimensionsInner()
        {
        }
    }
}
