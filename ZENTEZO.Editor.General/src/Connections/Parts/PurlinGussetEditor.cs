/*
 * A WPF user control whose XAML markup is loaded by InitializeComponent, and which takes an array
 * of GirtPurlinGusset objects, with optional parent objects, through SetData. It exposes a menu
 * flag that starts true, a picture Visibility, and six MultiValueProperty auto-properties that
 * callers can read or replace: bolt spacing, height, C1, C2, material and thickness.
 */
using Canvas = System.Windows.Controls.Canvas;

using DevExpress.Xpf.Editors;

using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;

using System.Windows;
using System.Windows.Controls;



namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class PurlinGussetEditor : UserControl
    {

        GirtPurlinGusset[] found_gusset;

        public PurlinGussetEditor()
        {
            InitializeComponent();

        }

        private void checkbox_oluştur_Checked(object o, RoutedEventArgs s)
        {
        }

        public void SetData(GirtPurlinGusset[] found_gusset, object[] parentobject = null)
        {
        }


        /// <summary>
        /// Backing field for IsShownEnablemenu; it starts true, so the flag stays on until a caller
        /// sets it to false.
        /// </summary>
        bool isshownenablemenu = true;

        public bool IsShownEnablemenu { get => isshownenablemenu; set => isshownenablemenu = value; }

        public MultiValueProperty BoltSpacing
        {
            get ;
            set ;
        }
        public MultiValueProperty HeightValue
        {
            get ;
            set ;
        }
        public MultiValueProperty C1
        {
            get ;
            set ;
        }
        public MultiValueProperty C2
        {
            get ;
            set ;
        }
        public MultiValueProperty Material
        {
            get ;
            set ;
        }
        public MultiValueProperty Thickness
        {
            get ;
            set ;
        }

        public Visibility PictureVisibilty { get; set; }
    }
}
