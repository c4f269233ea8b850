/*
 * Edits how the section of built-up column groups is docked and offset, and draws a small preview
 * of that section. Setting FramesValue fills three combo boxes from the dock values across the
 * groups. It also builds MultiValueProperty objects whose getter and setter lambdas reach through
 * each group's vertex into the section design. CreateDockSectionImage reads the section through
 * the Section property, so FramesValue must be set before it is called.
 */
using ZENTEZO.Structures.Usermakros;
using SectionDesigner;
using ZENTEZO.Graphics;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZENTEZO.Structures.StructureGroups.ColumnGroup;

namespace ZENTEZO.Editor.StructureElements.BuiltUpColumns
{
    /// <summary>
    /// Interaction logic for BuiltUpColumnOfsetEditor.xaml
    /// </summary>
    public partial class BuiltUpColumnOfsetEditor : UserControl
    {
        public BuiltUpColumnOfsetEditor()
        {
            InitializeComponent();
        }
        ColumnGroup[] frames;
        public ColumnGroup[] FramesValue
        {
            get
            {
                return frames;
            }
            set
            {
                frames = value;
                // Min picks the smallest dock value among the groups and uses it directly as the
                // combo index; for example, values 2, 0 and 1 select index 0.
                this.comboBox1.SelectedIndex = value.Min(t => t.vertex.Section.SectionDesign.VerticalDock.Value);
                this.comboBox2.SelectedIndex = value.Min(t => t.vertex.Section.SectionDesign.DockX.Value);
                this.comboBox3.SelectedIndex = value.Min(t => t.vertex.Section.SectionDesign.HorizontalDockRotateBase.Value);
                // Vertical and horizontal dock values are written through SetBetaValue. The rotate
                // base is written to its own Beta property, and the offsets are written straight
                // to LengthValue.
                this.VerticalDock = new MultiValueProperty(t => t.vertex.Section.SectionDesign.VerticalDock.Value, (t, s) => t.vertex.Section.SectionDesign.VerticalDock.SetBetaValue(s), frames);
                this.HorizontalDock = new MultiValueProperty(t => t.vertex.Section.SectionDesign.DockX.Value, (t, s) => t.vertex.Section.SectionDesign.DockX.SetBetaValue(s), frames);
                this.RotateDock = new MultiValueProperty(t => t.vertex.Section.SectionDesign.HorizontalDockRotateBase.Value, (t, s) => t.vertex.Section.SectionDesign.HorizotalDockRotateBaseBeta = s, frames);
                this.VerticalDockOfset = new MultiValueProperty(t => t.vertex.Section.SectionDesign.OfsetY.LengthValue, (t, s) => t.vertex.Section.SectionDesign.OfsetY.LengthValue = s, frames);
                this.HorizotalDockOfset = new MultiValueProperty(t => t.vertex.Section.SectionDesign.OfsetX.LengthValue, (t, s) => t.vertex.Section.SectionDesign.OfsetX.LengthValue = s, frames);
                // Reads and writes DegreeValue, so the rotation is entered in degrees.
                this.RotateDockOfset = new MultiValueProperty(t => t.vertex.Section.SectionDesign.AdditionalRotateAngle.DegreeValue, (t, s) => t.vertex.Section.SectionDesign.AdditionalRotateAngle.DegreeValue = s, frames);
                this.Section = new MultiValueProperty(t => t.vertex.Section, (t, s) => t.vertex.Section = s, frames);
            }
        }
        public MultiValueProperty VerticalDock { get; set; }
        public MultiValueProperty HorizontalDock { get; set; }
        public MultiValueProperty RotateDock { get; set; }
        public MultiValueProperty VerticalDockOfset { get; set; }
        public MultiValueProperty HorizotalDockOfset { get; set; }
        public MultiValueProperty RotateDockOfset { get; set; }
        public MultiValueProperty Section { get; set; }

        /// <summary>
        /// Renders the section into a 50 by 50 bitmap. It draws a white square, then fills the
        /// outer contour green. Every Holes contour and every SectionHoles contour is then filled
        /// white on top, so they show as gaps.
        /// </summary>
        public ImageSource CreateDockSectionImage()
        {
            GeometricSection o = this.Section.Object;
            // The width-to-height ratio fits the longer side to 50. For width 200 and height 100
            // the ratio is 2, so h is min(50, 25) = 25 and w is min(50, 100) = 50.
            double num2 = o.Width / o.Height;
            double h = Math.Min(50.0, 50.0 / num2);
            double w = Math.Min(50.0, 50.0 * num2);
            // Divides a length by the larger section dimension, floored at 0.1, and maps lengths
            // close to zero to 0. For a 200 by 100 section, a length of 50 becomes 0.25.
            Func<double, double> h2 = delegate (double t)
            {
                if (!MyMath.AlmostEquals(0.0, t))
                {
                    return t / MyMath.Max(0.1, Math.Max(o.Width, o.Height));
                }

                return 0.0;
            };
            DrawingVisual drawingVisual = new DrawingVisual();
            DrawingContext drawingContext = drawingVisual.RenderOpen();
            Size size = new Size(50.0, 50.0);
            drawingContext.DrawRectangle(Brushes.White, new Pen(Brushes.Red, 0.0), new Rect(new Point(0.0, 0.0), size));
            Brush brush = GetSectionBrush(o);
            GeometryGroup geometryGroup = new GeometryGroup();
            Vector2d[] allpolycontours = o.GetAllpolycontours(w, h, h2, 125);
            geometryGroup.FillRule = FillRule.Nonzero;
            geometryGroup.Children.Add(new PathGeometry(new PathFigure[1] { VertsToPath(allpolycontours) }));
            drawingContext.DrawGeometry(Brushes.Green, new Pen(Brushes.Red, 0.0), geometryGroup);
            int num3 = 0;
            Vector2d[][] array = o.Holes.Select((t) =>
                {
                    return t.GetAllpolycontours(w, h, h2, 125);
                }
                ).ToArray();
            // Each pass draws one Holes contour and continues. Once all holes are drawn, the
            // counter is reset to 0, every SectionHoles contour is drawn, and the loop breaks.
            while (true)
            {
                Vector2d[][] array2 = o.SectionHoles.Select(t =>
                 {
                     return t.GetAllpolycontours(w, h, h2, 125);
                 }).ToArray();
                if (num3 < array.Length)
                {
                    PathGeometry geometry = new PathGeometry(new PathFigure[1] { VertsToPath(array[num3]) });
                    drawingContext.DrawGeometry(Brushes.White, new Pen(Brushes.Red, 0.0), geometry);
                    num3++;
                    continue;
                }
                num3 = 0;
                while (num3 < array2.Length)
                {
                    PathGeometry geometry2 = new PathGeometry(new PathFigure[1] { VertsToPath(array2[num3]) });
                    drawingContext.DrawGeometry(Brushes.White, new Pen(Brushes.Red, 0.0), geometry2);
                    num3++;
                }
                break;
            }
            drawingContext.Close();
            // The pixel size is 50 by 50, and both DPI values are the reciprocal of
            // SectionPropertiesWindow._pixelMultiplierH.
            RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap((int)size.Width, (int)size.Height, 1.0 / SectionPropertiesWindow._pixelMultiplierH, 1.0 / SectionPropertiesWindow._pixelMultiplierH, PixelFormats.Pbgra32);
            renderTargetBitmap.Render(drawingVisual);
            return renderTargetBitmap;
        }

        /// <summary>
        /// Returns a new gray brush whatever section is passed.
        /// </summary>
        private Brush GetSectionBrush(GeometricSection section)
        {
            return new SolidColorBrush(Colors.Gray);
        }

        /// <summary>
        /// Turns vertices into a closed figure. The first vertex is the start point, and every
        /// vertex, the first included, gets a stroked line segment. An empty array throws when
        /// array[0] is read.
        /// </summary>
        private PathFigure VertsToPath(Vector2d[] vertices)
        {
            Point[] array = vertices.Select((Vector2d v) => new Point(v.X, v.Y)).ToArray();
            PathSegmentCollection pathSegmentCollection = new PathSegmentCollection();
            Point[] array2 = array;
            foreach (Point point in array2)
            {
                pathSegmentCollection.Add(new LineSegment(point, isStroked: true));
            }

            return new PathFigure(array[0], pathSegmentCollection, closed: true);
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void Ofset_Changed(object sender, RoutedEventArgs e)
        {
        }

        private void Rotate_Changed(object sender, RoutedEventArgs e)
        {
        }
    }
}
