/*
 * Shows the section of a set of column groups as a bitmap, and provides a small key-value struct.
 * Setting ColumnGroups builds the Section MultiValueProperty, whose lambdas read and replace each
 * group's vertex.Section. The Image getter draws a new bitmap from that section on every read,
 * with the outer contour in green and the holes in white.
 */
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ZENTEZO.Structures.StructureGroups.ColumnGroup;
using SectionDesigner;
using ZENTEZO.Graphics;
using System.Reflection.Emit;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups;

namespace ZENTEZO.Editor.StructureElements.BuiltUpColumns
{
    /// <summary>
    /// Interaction logic for BuiltUpColumnSectionEditor.xaml
    /// </summary>
    public partial class BUiltUpColumnSectionEditor : UserControl
    {
        ColumnGroup[] columngroups;
        public BUiltUpColumnSectionEditor()
        {
            InitializeComponent();

        }

        public ColumnGroup[] ColumnGroups
        {
            get {return columngroups; }
            set
            {
                columngroups = value;
                // Image reads Section, so ColumnGroups must be set before the image is requested.
                this.Section = new MultiValueProperty((t) => t.vertex.Section, (t, s) => t.vertex.Section = s, value);
                
            }
        }

        public MultiValueProperty Section { get; set; }
        public ImageSource Image
        {
            get
            {
                var sec = this.Section.Object;
                double multp = 75;
                // The height-to-width ratio sizes the drawing within 75. For width 200 and height
                // 100 the ratio is 0.5, so multph is min(75, 150) = 75 and multpw is min(75, 37.5)
                // = 37.5.
                double multp2 = sec.Height / sec.Width;
                double multph = Math.Min(multp, multp / multp2);
                double multpw = Math.Min(multp, multp * multp2);
                // Divides a length by the larger section dimension, floored at 0.1, and returns 0
                // for lengths close to zero.
                Func<double, double> fh = (t) => MyMath.AlmostEquals(0, t) ? 0 : t / (MyMath.Max(0.1, Math.Max(sec.Width, sec.Height)));

                // Every point, the first included, becomes a stroked line from the previous point,
                // and the figure is closed. It needs at least one vertex, because points[0] starts
                // the figure.
                PathFigure VertsToPath(Vector2d[] verts)
                {
                    var points = verts.Select(v => new Point(v.X, v.Y)).ToArray();
                    PathSegmentCollection segments = new PathSegmentCollection();
                    foreach (var point in points)
                        segments.Add(new LineSegment(point, true));
                    return new PathFigure(points[0], segments, true);
                }


                DrawingVisual drawingVisual = new DrawingVisual();
                DrawingContext drawingContext = drawingVisual.RenderOpen();


                Size size = new Size(500, 500);

                drawingContext.DrawRectangle(Brushes.White, new Pen(Brushes.Red, 0), new Rect(new Point(0, 0), size));

                GeometryGroup geometryGroups = new GeometryGroup();
                var q = sec.GetAllpolycontours(multpw, multph, fh, 125);
                PathFigure figure = VertsToPath(q);
                geometryGroups.FillRule = FillRule.Nonzero;
                geometryGroups.Children.Add(new PathGeometry(new PathFigure[] { figure }));

                drawingContext.DrawGeometry(Brushes.Green, new Pen(Brushes.Red, 0), geometryGroups);

                // Holes and SectionHoles are drawn after the green outline and filled white, so
                // they appear as gaps in it.
                var holes = sec.Holes.Select(t => t.GetAllpolycontours(multpw, multph, fh, 125)).ToArray();
                for (int i = 0; i < holes.Length; i++)
                {
                    PathGeometry geometry = new PathGeometry(new PathFigure[] { VertsToPath(holes[i]) });
                    drawingContext.DrawGeometry(Brushes.White, new Pen(Brushes.Red, 0), geometry);
                }
                var holes2 = sec.SectionHoles.Select(t => t.GetAllpolycontours(multpw, multph, fh, 125)).ToArray();
                for (int i = 0; i < holes2.Length; i++)
                {
                    PathGeometry geometry = new PathGeometry(new PathFigure[] { VertsToPath(holes2[i]) });
                    drawingContext.DrawGeometry(Brushes.White, new Pen(Brushes.Red, 0), geometry);
                }



                drawingContext.Close();

                RenderTargetBitmap bmp = new RenderTargetBitmap((int)size.Width, (int)size.Height, 1/ SectionPropertiesWindow._pixelMultiplierH, 1/SectionPropertiesWindow._pixelMultiplierH, PixelFormats.Pbgra32);




                bmp.Render(drawingVisual);

                return bmp;



            }

        }
    }

    /// <summary>
    /// Pairs an object value with a string key. Because it is a struct it is copied on assignment,
    /// so changing Value or Key on a copy leaves the original unchanged.
    /// </summary>
    public struct EnumValueKey
    {
        private Object value;
        private String key;
        public EnumValueKey(Object value, string key)
        {
            this.value = value;
            this.key = key;
        }
        public Object Value
        {
            get { return value; }
            set { this.value = value; }
        }
        public String Key
        {
            get { return key; }
            set { key = value; }
        }
    }
}
