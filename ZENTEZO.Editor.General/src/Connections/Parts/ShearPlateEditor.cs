/*
 * Defines ShearPlateImageOption and a WPF user control that holds one of its values in the
 * ImageOption dependency property. The property is registered once in the static constructor, so
 * XAML, bindings and styles can set it. The instance constructor loads the markup, and SetData has
 * overloads for PartShearPlate and PartShearPlateFullDepth arrays.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Usermakros;

using System.Windows;
using System.Windows.Controls;



namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// All is 0, so it is the value ImageOption reports until something sets it, because the
    /// registration gives no metadata and the enum's default value applies.
    /// </summary>
    public enum ShearPlateImageOption
    {
        All = 0,
        Thickness = 1,
        Material = 2,
        Shape = 3,
        Position = 4,
        Chamfer = 5,
        Chamfer2 = 6,
        FlangeFix = 7,
        WebFix = 8,


        OfsetType = 9,


    }

    /// <summary>
    /// Interaction logic for ShearPlateEditor.xaml
    /// </summary>
    public partial class ShearPlateEditor : UserControl
    {

        static ShearPlateEditor()
        {
            // Registration runs in the static constructor so the field is assigned before any
            // instance reads it through GetValue or SetValue.
            ImageOptionProperty = DependencyProperty.Register("ImageOption", typeof(ShearPlateImageOption), typeof(ShearPlateEditor));
        }
        public static DependencyProperty ImageOptionProperty;
        public ShearPlateImageOption ImageOption
        {
            get { return (ShearPlateImageOption)GetValue(ImageOptionProperty); }
            set { SetValue(ImageOptionProperty, value); }
        }

        public ShearPlateEditor()
        {

            InitializeComponent();

        }


        private void combo_shape_PropcahngedCombo(PropertyCahngedInfo o)
        {
        }
        private void checkbox_autopos_Checked_Changed(object o, RoutedEventArgs s)
        {
        }


        public void SetData(PartShearPlate[] plate)
        {
        }
        public void SetData(PartShearPlateFullDepth[] plate)
        {
        }

    }
}
