using System;
using System.Text;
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
        /// Copied into Section.Editor.BSwitch by setdata, so its value at that moment is what the
        /// section editor receives.
        /// </summary>
        bool eventloaded = false;

        public FrameLocalOfsetEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Loaded, after InitializeComponent, so the combo boxes exist. Each combo shows an
        /// item's Key and stores its Value, and the paths must be set before setcombosorce fills
        /// the items.
        /// </summary>
        void Frame_Loaded(object o, RoutedEventArgs s)
        {
            
            comboBox_vertical.DisplayMemberPath = "Key";
            comboBox_horizontal.DisplayMemberPath = "Key";
            comboBox_vertical.SelectedValuePath = "Value";
            comboBox_horizontal.SelectedValuePath = "Value";
            this.setcombosorce();
        }

        void Btn2_PreviewKeyDown(object o, KeyEventArgs s)
        {
        }

        /// <summary>
        /// Builds one MultiValueProperty per frame member field. Each field is read across all
        /// FramesValue and tied to an editor control through editorpath, which names the control
        /// property that holds the value.
        /// </summary>
        public void setdata(Frame[] FramesValue, MultiValueProperty Section)
        {
           
            MultiValueProperty _flipv2 = new MultiValueProperty("FlipV2", FramesValue, "FlipV2", typeof(CheckBox));
            _flipv2.Editor = this.checkbox_flipv2;
            _flipv2.editorpath = "IsChecked";
          
            this.FlipV2 = _flipv2;
            MultiValueProperty _flipv3 = new MultiValueProperty("FlipV3", FramesValue, "FlipV3", typeof(CheckBox));
            _flipv3.Editor = checkbox_flipv3;
            _flipv3.editorpath = "IsChecked";
             
            this.FlipV3 = _flipv3;

            
            MultiValueProperty _vdock = new MultiValueProperty("VerticalDock", FramesValue, "VerticalDock", typeof(ComboBox));
            _vdock.Editor = comboBox_vertical;
            _vdock.editorpath = "SelectedValue";
            this.VerticalDock = _vdock;
            MultiValueProperty _hdock = new MultiValueProperty("HorizontalDock", FramesValue, "HorizontalDock", typeof(ComboBox));
            _hdock.Editor = comboBox_horizontal;
            _hdock.editorpath = "SelectedValue";
            this.HorizontalDock = _hdock;
            MultiValueProperty _rdock = new MultiValueProperty("RotateDock", FramesValue, "RotateDock", typeof(DoubleTextBox));
            _rdock.Editor = rotateeditor.textbox_rotate;
            _rdock.editorpath = "Value";
            this.RotateDock = _rdock;



            // Each offset is a composite property. InnerProperty carries the numeric Value and
            // InnerProperty2 the Mode. The Mode editor is read from the outer property's Editor,
            // so the outer property has to be built first.
            this.VerticalDockOfset = new MultiValueProperty("VerticalDockOfset", FramesValue, "VerticalDockOfset", typeof(VerticalOfset1));
            this.VerticalDockOfset.InnerProperty = new MultiValueProperty("Value", this.VerticalDockOfset, "Value", typeof(DoubleTextBox));
            this.VerticalDockOfset.InnerProperty.editorpath = "Value";
            MultiValueProperty _verticaloffsetmode = new MultiValueProperty("Mode", this.VerticalDockOfset, "Mode", typeof(ComboBox));
            _verticaloffsetmode.Editor = this.VerticalDockOfset.Editor.Mode;
            _verticaloffsetmode.editorpath = "SelectedValue";
            this.VerticalDockOfset.InnerProperty2 = _verticaloffsetmode;
            this.HorizotalDockOfset = new MultiValueProperty("HorizotalDockOfset", FramesValue, "HorizotalDockOfset", typeof(VerticalOfset1));
            this.HorizotalDockOfset.InnerProperty = new MultiValueProperty("Value", this.HorizotalDockOfset, "Value", typeof(DoubleTextBox));
            this.HorizotalDockOfset.InnerProperty.editorpath = "Value";
            MultiValueProperty _horizotaloffsetmode = new MultiValueProperty("Mode", this.HorizotalDockOfset, "Mode", typeof(ComboBox));
            _horizotaloffsetmode.Editor = this.HorizotalDockOfset.Editor.Mode;
            _horizotaloffsetmode.editorpath = "SelectedValue";
            this.HorizotalDockOfset.InnerProperty2 = _horizotaloffsetmode;
            this.RotateDockOfset = new MultiValueProperty("RotateDockOfset", FramesValue, "RotateDockOfset", typeof(VerticalOfset1));
            this.RotateDockOfset.InnerProperty = new MultiValueProperty("Value", this.RotateDockOfset, "Value", typeof(DoubleTextBox));
            this.RotateDockOfset.InnerProperty.editorpath = "Value";
            MultiValueProperty _rotateoffsetmode = new MultiValueProperty("Mode", this.RotateDockOfset, "Mode", typeof(ComboBox));
            this.RotateDockOfset.InnerProperty2 = _rotateoffsetmode;
            _rotateoffsetmode.Editor = this.RotateDockOfset.Editor.Mode;
            _rotateoffsetmode.editorpath = "SelectedValue";


            // Section is only stored and passed on here. The section image methods read
            // Section.Value later.
            this.Section = Section;
            Section.Editor.BSwitch = eventloaded;

            // Also called from Frame_Loaded, so the combo items are filled whichever of the two
            // runs first.
            setcombosorce();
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
        public MultiValueProperty VerticalDockOfset { get; set; }
        public MultiValueProperty HorizotalDockOfset { get; set; }
        public MultiValueProperty RotateDockOfset { get; set; }
        public MultiValueProperty Section { get; set; }

        void Offset_Changed(PropertyCahngedInfo o)
        {
            setsectionimage();
        }

        public ImageSource CreateDockSectionImage()
        {
            // The four factors step down evenly by 1.62/28. That gives about 0.2314, 0.1736,
            // 0.1157 and 0.0579.
            double[] set = { 6.48 / 28, 4.86 / 28, 3.24 / 28, 1.62 / 28 };
            // Section.Value must be a GeometricSection and RotateDock.Value a boxed double. Any
            // other type, including null, throws on the cast. A null dock value throws on
            // ToString.
            return ((SectionDesigner.GeometricSection)Section.Value).DrawSectionProperty(VerticalDock.Value.ToString(), HorizontalDock.Value.ToString(), (double)RotateDock.Value, set);
            

        }
        private Brush ToObjectBrash(SectionDesigner.GeometricSection o)
        {
            // Returns only the first element of the tuple. Section.Value that is not a
            // GeometricSection is passed as null.
            return o.GetGeometryForeground(Section.Value as GeometricSection).Item1;
            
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
            result.StartPoint = ConvertionOperations.Convert(o[0]);
            if (o.Length > 1)
            {
                for (int i = 1; i < o.Length; i++)
                {
                    result.Segments.Add(new LineSegment() { Point = ConvertionOperations.Convert(o[i]) } );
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
             

        }
    }
     

}
