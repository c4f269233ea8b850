/*
 * Draws a chosen set of parts in a view cut by a plane, holding the part array in DrawingParts.
 * Each constructor sets the view directions and the plane data, then calls Calculateshortening.
 * That method shortens the parts when shortening is on, and for a linear dimension type it also
 * clips them to the plane. It then flags a recalculation. CalculateHiddenLineinner runs
 * hidden-line removal on DrawingParts and adds the grid, and automatic dimensions cover the part
 * sizes and the grid spacings.
 */
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Namings;

namespace CadDrawing
{
    public class ArrangementDrawing : DrawingBase
    {
        /// <summary>
        /// Takes the plane, its axes, the cut levels and the plane-cut flag from a GridPlaneInfo,
        /// and keeps that object as PlaneInfo. Calculateshortening can therefore run without a
        /// CreatePlaneInfo call.
        /// </summary>
        public ArrangementDrawing(Structure parentstructure, IDrawingPart[] drawingparts, ViewInfo viewinfo, GridPlaneInfo info,object namingsource) : base(parentstructure, namingsource)
        {
           
            this.DrawingParts = drawingparts;
            this.FrontDirection = viewinfo.Front;
            this.UpDirection = viewinfo.Up;
            this.RightDirection = viewinfo.Right;
            this.PlaneReferencePoint = viewinfo.Referencepoint;
            Plane = info.Plane;
            PlaneVector1 = info.V1;
            PlaneVector2 = info.V2;
            PlaneInfo = info;
            frontcutdistance = info.FrontLevel;
            backcutdistance = info.BackLevel;
            IsPlanecut = info.IsPlaneCut;
            Calculateshortening();
        }
        /// <summary>
        /// Here the plane comes in as separate pieces. CreatePlaneInfo must run after every plane
        /// field and cut distance is set, and before Calculateshortening, because the clip reads
        /// PlaneInfo.
        /// </summary>
        public ArrangementDrawing(Structure parentstructure, IDrawingPart[] drawingparts, ViewInfo viewinfo, PlaneD plane, Vector3d planev1, Vector3d planev2,Vector3d refpoint ,object namingsource,double frontcutdistance = 1.5, double backcutdistance = 1.5,bool isplanecut=true) : base(parentstructure,namingsource)
        {
            this.DrawingParts = drawingparts;
            this.FrontDirection = viewinfo.Front;
            this.UpDirection = viewinfo.Up;
            this.RightDirection = viewinfo.Right;
            this.PlaneReferencePoint =refpoint;
            Plane = plane;
            PlaneVector1 = planev1;
            PlaneVector2 = planev2;
            this.frontcutdistance = frontcutdistance;
            this.backcutdistance = backcutdistance;
            IsPlanecut = isplanecut;
            CreatePlaneInfo();
            Calculateshortening();
        }

        private IDrawingPart[] at;


        private void ClipToPlane()
        {
            var strs = DrawingParts;
            var cutinfo = GetCutInfo();
            strs = ClipHelper.ClipDrawingParts(strs, PlaneInfo, cutinfo);
            DrawingParts = strs;
            isrecalculate = true;
        }

        protected override void Calculateshortening()
        {
            var strs = DrawingParts;
            if (shorten_object)
            {
                strs = ClipHelper.ShortenDrawingpart(strs, shorten_dir, shorten_offset);
            }
            // Only the linear type clips to the plane. Otherwise DrawingParts keeps its current
            // array, and the shortened array goes out only through the property-changed event.
            if (type == DetailDimType.Linear)
            {
                DrawingParts = ClipHelper.ClipDrawingParts(strs, PlaneInfo, CreateCutInfo(PlaneInfo));
            }
            else
            {
                StaStructureEvents.OnStaStructurePropertyChanged(this, "DrawingParts", strs);
            }
            // Set on both branches, so the next hidden-line pass works on the current parts.
            isrecalculate = true;
        }

        private void ApplyVisionFilter()
        {
        }

        public IDrawingPart[] DrawingParts { get => at; set => at = value; }

        public override IDrawingPart[] GetDrawingPart()
        {
            return DrawingParts;
        }

        internal override void CalculateHiddenLineinner(bool ismultithread)
        {
            CalculateHiddenLine(DrawingParts, ismultithread,
                out parteresult);
            AddGridPart();
        }

        /// <summary>
        /// The parts' sizes, as an assembly drawing dimensions them, and the grid lines' spacings.
        /// </summary>
        internal override void CreateAutoDimensionsInner()
        {
            InsertPartDimensions();
            InsertGridDimensions();
        }
    }
}
