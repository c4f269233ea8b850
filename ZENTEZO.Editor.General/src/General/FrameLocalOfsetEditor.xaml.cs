using System;
using System.Linq;
using System.Text;
using ZENTEZO.Structures.FrameSections;
using SectionDesigner;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.ComponentModel;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.StructureElements.Frames;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;
namespace ZENTEZO.Editor.General
{
    public partial class FrameLocalOfsetEditor : UserControl, IComponentConnector
    {
        /// <summary>
        /// False while the combos are filled, so filling them writes nothing back.
        /// </summary>
        bool eventloaded = false;

        public FrameLocalOfsetEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Loaded, after InitializeComponent, so the combo boxes exist. The combos list the
        /// dock values and show the ones the frames share.
        /// </summary>
        void Frame_Loaded(object o, RoutedEventArgs s)
        {
            this.setcombosorce();
        }

        void Btn2_PreviewKeyDown(object o, KeyEventArgs s)
        {
        }

        /// <summary>
        /// Builds one MultiValueProperty per placement value of the frames' section containers:
        /// the flips, and the vertical, horizontal and rotation docks.
        /// </summary>
        public void setdata(Frame[] FramesValue, MultiValueProperty Section)
        {
            var containers = FramesValue.Select(f => f.SectionProfileModel).Where(c => c != null).ToArray();
            if (containers.Length == 0) return;

            this.FlipV2 = new MultiValueProperty(nameof(SectionContainer.FlipX), containers);
            checkbox_flipv2.DataContext = FlipV2;
            this.FlipV3 = new MultiValueProperty(nameof(SectionContainer.FlipY), containers);
            checkbox_flipv3.DataContext = FlipV3;

            this.VerticalDock = new MultiValueProperty(nameof(SectionContainer.VerticalDock), containers);
            this.HorizontalDock = new MultiValueProperty(nameof(SectionContainer.HorizontalDock), containers);
            this.RotateDock = new MultiValueProperty(nameof(SectionContainer.RotateDock), containers);
            foreach (var property in new[] { FlipV2, FlipV3, VerticalDock, HorizontalDock, RotateDock })
                property.ValueChanged += Offset_Changed;

            // Section is stored and passed on to the rotation editor, which draws the docks on it.
            this.Section = Section;
            rotateeditor.SetData(Section, RotateDock);

            // Also called from Frame_Loaded, so the combo items are filled whichever of the two
            // runs first.
            setcombosorce();
        }

        /// <summary>
        /// Lists the dock values in the two combos and selects the ones the frames share.
        /// </summary>
        private void setcombosorce()
        {
            eventloaded = false;
            comboBox_vertical.ItemsSource = Enum.GetValues(typeof(CoreApi.Alingment.FrameVerticalDock));
            comboBox_horizontal.ItemsSource = Enum.GetValues(typeof(CoreApi.Alingment.FrameHorizontalDock));
            if (VerticalDock != null)
            {
                comboBox_vertical.SelectedItem = VerticalDock.IsMulti ? null : VerticalDock.Values[0];
                comboBox_horizontal.SelectedItem = HorizontalDock.IsMulti ? null : HorizontalDock.Values[0];
            }
            eventloaded = true;
        }

        /// <summary>
        /// A dock chosen in a combo is written to every frame.
        /// </summary>
        private void setchanged()
        {
            if (!eventloaded || VerticalDock == null) return;
            if (comboBox_vertical.SelectedItem != null)
                VerticalDock.Value = comboBox_vertical.SelectedItem;
            if (comboBox_horizontal.SelectedItem != null)
                HorizontalDock.Value = comboBox_horizontal.SelectedItem;
        }

        private void VerticalDoc_PropertyChanged(PropertyCahngedInfo o)
        {
            setsectionimage();
        }

        public MultiValueProperty FlipV2 { get; set; }
        public MultiValueProperty FlipV3 { get; set; }
        public MultiValueProperty VerticalDock { get; set; }
        public MultiValueProperty HorizontalDock { get; set; }
        public MultiValueProperty RotateDock { get; set; }
        public MultiValueProperty Section { get; set; }

        void Offset_Changed(PropertyCahngedInfo o)
        {
            setsectionimage();
        }

        public ImageSource CreateDockSectionImage()
        {
            // The first frame's container draws the section at the shared docks.
            var container = (SectionContainer)VerticalDock.Source.Owner;
            return container.GetSectionImageDock(100, 100, container.VerticalDock, container.HorizontalDock, container.RotateDock, container.RotationAngle);
        }

        /// <summary>
        /// Null input gives null. An empty array throws at o[0]. A single point gives a figure with
        /// no segments. IsClosed adds the edge from the last point back to the first.
        /// </summary>
        private PathFigure ToPathfigure(ZENTEZO.Graphics.Vector2d[] o)
        {
            if (o == null)
                return null;
            PathFigure result = new PathFigure();
            result.StartPoint = new Point(o[0].X, o[0].Y);
            if (o.Length > 1)
            {
                for (int i = 1; i < o.Length; i++)
                {
                    result.Segments.Add(new LineSegment() { Point = new Point(o[i].X, o[i].Y) } );
                }
            }
            result.IsClosed = true;
            return result;



        }
        /// <summary>
        /// Shared by both dock combo boxes.
        /// </summary>
        void comboBox2_SelectionChanged(object o, SelectionChangedEventArgs s)
        {
            setchanged();
        }
         
        private void setsectionimage()
        {
            sectionimage.Source = CreateDockSectionImage();
        }
    }
     

}
