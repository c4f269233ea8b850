/*
 * Edits a selection of shear plates of either kind through one generic routine. Both public
 * SetData overloads pass their array to setdata, which binds material and thickness through typed
 * lambdas and every other field by property name, so one form serves both plate types. Whether the
 * shape box and the second chamfer editor appear is decided by reflection on the array's element
 * type. The web grid is always collapsed.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for ShearPlateEditor.xaml
    /// </summary>
    public partial class ShearPlateEditor : UserControl
    {
        public ShearPlateEditor()
        {
            InitializeComponent();
            this.Loaded += UserControl_Loaded_1;
        }

        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
           
        }




        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }







        public void SetData(PartShearPlate[] plate)
        {
            setdata(plate);
        }

        public void SetData(PartShearPlateFullDepth[] plate)
        {
            setdata(plate);
        }

        /// <summary>
        /// Both kinds of shear plate hold their sizes under the same names: each field edits that
        /// value of every selected plate (H is the plate height H0, Bt and Bb the top and bottom
        /// offsets). Fields of a value the plates do not hold are hidden.
        /// </summary>
        void setdata<T>(T[] plate) where T : PartPlate
        {
            // Material and thickness are read with lambdas because the constraint on T makes them
            // reachable as PartPlate members.
            editor_material.setdata(plate.GetElementObjects(p => p.PlateMaterial));
            editor_thickness.SetBinding(ThicknessEditor.ThicknessProperty, this.GetPropertyValue<T, float>(plate, p => p.Thickness).ToBinding());
            // These values are named by string, not by lambda, so the compiler does not check them
            // against T.
            Bind(editor_h, TextBox.TextProperty, "H0", plate);
            Bind(editor_b, TextBox.TextProperty, "B", plate);
            Bind(editor_bt, TextBox.TextProperty, "BTopOfset", plate);
            Bind(editor_bb, TextBox.TextProperty, "BBottomOfset", plate);
            Bind(checkbox_topfix, CheckBox.IsCheckedProperty, "IsTopOfsetFix", plate);
            Bind(checkbox_bottomfix, CheckBox.IsCheckedProperty, "IsBottomOfsetFix", plate);
            grid_web.Visibility = Visibility.Collapsed;
            // GetProperty looks at T, the declared element type of the array, not at each plate's
            // runtime type; for example, SetData(PartShearPlate[]) checks PartShearPlate.
            combo_shape.Visibility = typeof(T).GetProperty("Shape") != null ? Visibility.Visible : Visibility.Collapsed;
            if (combo_shape.Visibility == Visibility.Visible)
                combo_shape.BindEnum(new MultiValueProperty("Shape", plate));
            // Unlike Shape, Dock is bound for either plate type with no visibility check.
            combo_position.BindEnum(new MultiValueProperty("Dock", plate));
            editor_chamfer.SetData(plate, "C1");
            editor_chamfer2.Visibility = typeof(T).GetProperty("C2") != null ? Visibility.Visible : Visibility.Collapsed;
            if (editor_chamfer2.Visibility == Visibility.Visible)
                editor_chamfer2.SetData(plate, "C2");
            editor_partsizemode.SetData(plate);
        }

        /// <summary>
        /// Each call makes a new MultiValueProperty over all plates with UserdefaultValue set and
        /// binds the control to it; the property object is not stored here.
        /// </summary>
        static void Bind(FrameworkElement control, DependencyProperty property, string name, object[] plates)
        {
            control.SetBinding(property, new MultiValueProperty(name, plates) { UserdefaultValue = true }.ToBinding());
        }


        /// <summary>
        /// Registered without metadata, so no change callback runs; only the ImageOption wrapper
        /// below reads or writes it.
        /// </summary>
        public static readonly DependencyProperty ImageOptionProperty =
            DependencyProperty.Register("imageoption", typeof(ShearPlateImageOption), typeof(ShearPlateEditor));

        public ShearPlateImageOption ImageOption
        {
            get { return (ShearPlateImageOption)GetValue(ImageOptionProperty); }
            set
            {
                SetValue(ImageOptionProperty, value);
            }
        }









    }
}
