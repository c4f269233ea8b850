using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;


namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for RectangleGussetEditor.xaml
    /// </summary>
    public partial class RectangleGussetEditor : UserControl
    {
        public RectangleGussetEditor()
        {
            InitializeComponent();
            this.Loaded += UserControl_Loaded;
        }


        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }


        PartGussetRectangle[] found_gusset;
        /// <summary>
        /// Keeps a reference to the caller's array, not a copy, so later changes to its slots show
        /// here. parentobject may be omitted.
        /// </summary>
        public void SetData(PartGussetRectangle[] found_gusset, object[] parentobject = null)
        {
            this.found_gusset = found_gusset;
        }


        bool isshownenablemenu;
        public bool IsShownEnablemenu { get => true; set => isshownenablemenu = value; }

        public MultiValueProperty B { get; set; }
        public MultiValueProperty H { get; set; }
        public MultiValueProperty C1 { get; set; }
        public MultiValueProperty C2 { get; set; }

        public MultiValueProperty Material { get; set; }
        public MultiValueProperty Thickness { get; set; }

        public Visibility PictureVisibilty { get; set; }

    }
}
