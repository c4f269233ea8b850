/*
 * Chord shapes for trusses. TrussChordShapeBase sets what every shape provides, and
 * RectangleShapeBase adds a chord height H.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.StructureGroups.Truses.TrussChordShapes
{
    /// <summary>
    /// chord yükseklik şekilleri
    /// </summary>
    public class RectangleShapeBase: TrussChordShapeBase
    {
        /// <summary>
        /// chord yuksekligi
        /// </summary>
        protected float h;
       
        /// <summary>
        /// chord yuksekligi
        /// </summary>
        public float H { get => h; set => h = value; }

        public override void CreteAndUpdateChord()
        {

        }


        /// <summary>
        /// Reports both end verticals as visible, whatever H is.
        /// </summary>
        public override void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible)
        {
            firsttvisible = true;
            lastvisible = true;
        }

        public override void SetSlope(double slopeangle)
        {

        }
    }

    /// <summary>
    /// Each subclass updates its chord, reports whether the first and last verticals show, and
    /// accepts a slope angle.
    /// </summary>
    public abstract class TrussChordShapeBase
    {
        public abstract void CreteAndUpdateChord();


        public abstract void GetVerticalVisibltity(out bool firsttvisible, out bool lastvisible);

        /// <summary>
        /// set slope angle
        /// </summary>
        /// <param name="slopeangle"></param>
        public abstract void SetSlope(double slopeangle);

    }
}
