/*
 * Holds the view options for the parts of one drawing, along with the global default settings.
 * Each option setter stores its value, copies all three options onto every part of ParentDrawing,
 * and asks the drawing to rebuild its entities. With no ParentDrawing, a setter only stores the
 * value. CreateTransformedBoxesWithCuts turns the drawing's CutsX ranges into region boxes that
 * span the drawing's transformed height.
 */
using System.Linq;
#region

using System.Xml.Serialization;

#endregion

namespace CadDrawing.Settings
{
    public class PartViewSetting
    {
        /// <summary>
        /// Drawing whose parts receive these options; may be null.
        /// </summary>
        internal DrawingBase ParentDrawing;
        internal bool isshowhiddenline = false;
        internal bool isvisibleselfhiddenline = false;
        internal bool isshowcenterline = false;

        public bool IsShowHiddenLine
        {
            get { return isshowhiddenline;}
            set
            {
                isshowhiddenline = value;
                UpdateViews();
            }
        }
        public bool IsShowSelfHiddenLine
        {
            get { return isvisibleselfhiddenline;}
            set {
                isvisibleselfhiddenline = value;
                UpdateViews();
            }
        }
        public bool IsShowCenterLine
        {
            get { return isshowcenterline; }
            set {
                isshowcenterline = value;
                UpdateViews();
            }
        }

        private void UpdateParentDrawing()
        {
            ParentDrawing?.UpdateDrawingEntityies();
        }

        /// <summary>
        /// The boxes of the kept ranges of a shortened drawing (drawing millimetres, shortened;
        /// as in the model when isuncut is set); null when the drawing is not shortened.
        /// </summary>
        public Regions.ControlRegionBase[] CreateTransformedBoxesWithCuts(bool isuncut)
        {
            var drawing = ParentDrawing;
            // No cut ranges, or no bound to take the height from, gives null.
            if (drawing?.CutsX == null || drawing.CutsX.Length == 0 || drawing.bound == null)
                return null;
            return drawing.CutsX.Select(c =>
            {
                // Start and End are divided by DrawingBase.ModelToMilimeter before TransformPoint.
                // Only the x of the result is used, since the box height comes from the bound's
                // transformed y range.
                var a = drawing.TransformPoint(new ZENTEZO.Graphics.Vector2d(c.Start / DrawingBase.ModelToMilimeter, 0));
                var b = drawing.TransformPoint(new ZENTEZO.Graphics.Vector2d(c.End / DrawingBase.ModelToMilimeter, 0));
                // With isuncut set, Start and End are used as they are.
                return (Regions.ControlRegionBase)new Regions.ControlRegion<HiddenLines.EdgeH> { xmin = isuncut ? c.Start : a.x, xmax = isuncut ? c.End : b.x, ymin = drawing.bound.MinYTransformed, ymax = drawing.bound.MaxYTransformed };
            }).ToArray();
        }

        private void UpdateViews()
        {
            // The drawing's parts take the new settings and are drawn again.
            if (ParentDrawing == null)
                return;
            // Every part gets all three options at once, whichever one changed.
            foreach (var part in ParentDrawing.drawingparts)
            {
                part.IsShowHiddenLine = isshowhiddenline;
                part.IsShowSelfHiddenLine = isvisibleselfhiddenline;
                // Only frame parts take the center line option.
                if (part is DrawingParts.PartFrameBase frame)
                    frame.IsShowCenterLine = isshowcenterline;
            }
            UpdateParentDrawing();
        }
    }
  
    
    public static class SettingManager
    {
        public static DrawingSetting GeneralDrawingSetting;
        public static PartViewSetting GeneralPartViewSetting;
        static SettingManager()
        {
            GeneralDrawingSetting = new DrawingSetting();
            GeneralPartViewSetting = new PartViewSetting();


            GeneralDrawingSetting.boltviewoption = BoltViewOption.AddBolt;
            // The field is set directly, so UpdateViews does not run here.
            GeneralPartViewSetting.isshowhiddenline = false;
            GeneralDrawingSetting.isshowpartmark = false;
            GeneralDrawingSetting.addweld = false;

        }
    }
}
