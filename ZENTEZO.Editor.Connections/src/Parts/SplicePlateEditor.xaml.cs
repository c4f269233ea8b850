/*
 * Edits a selection of splice plates. SetData keeps the array and reads material, thickness,
 * width, height, the top and bottom offsets and the fix flags of all the plates into multi-value
 * properties. It then binds each control and passes the array to the size-mode editor. When
 * MultiValueProperty_PropertyChangedEvent reports a change to either offset, the same stored array
 * is handed to the size-mode editor again, so that handler relies on SetData having run first.
 */
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for SplicePlateEditor.xaml
    /// </summary>
    public partial class SplicePlateEditor : UserControl
    {
        public SplicePlateEditor()
        {
            InitializeComponent();
            this.Loaded += UserControl_Loaded_1;
        }

        /// <summary>
        /// Only a change to the top or bottom offset (Bt, Bb) refreshes the size-mode editor of the plates.
        /// </summary>
        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
            // The null-conditional reads let a change with no Property fall through without
            // effect.
            if (info.Property?.PropertyName == "BTopOfset" || info.Property?.PropertyName == "BBottomOfset")
            {
                // This x:Name field stays null until InitializeComponent assigns it.
                if (editor_partsizemode != null)
                {
                    // SetData must first be given the plates.
                    editor_partsizemode.SetData(plate);
                }
            }

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }


        SplicePlate[] plate;
        public void SetData(SplicePlate[] plate)
        {
            // Stored so that the property-changed handler can later give the same plates to the
            // size-mode editor.
            this.plate = plate;
            // Each field edits that value of every selected plate; the top and bottom widths are
            // the plates' top and bottom offsets.
            Material = plate.GetElementObjects(p => p.PlateMaterial);
            // Material comes from GetElementObjects, as in the shear plate editor, while the other
            // values here use GetPropertyValue.
            editor_material.setdata(Material);
            Thickness = this.GetPropertyValue<SplicePlate, float>(plate, p => p.Thickness);
            editor_thickness.SetBinding(ThicknessEditor.ThicknessProperty, Thickness.ToBinding());
            B = this.GetPropertyValue<SplicePlate, float>(plate, p => p.B);
            editor_b.SetBinding(TextBox.TextProperty, B.ToBinding());
            // The H box shows and edits each plate's HLeftAndRight.
            H = this.GetPropertyValue<SplicePlate, float>(plate, p => p.HLeftAndRight);
            editor_h.SetBinding(TextBox.TextProperty, H.ToBinding());
            Bt = this.GetPropertyValue<SplicePlate, float>(plate, p => p.BTopOfset);
            editor_bt.SetBinding(TextBox.TextProperty, Bt.ToBinding());
            Bb = this.GetPropertyValue<SplicePlate, float>(plate, p => p.BBottomOfset);
            editor_bb.SetBinding(TextBox.TextProperty, Bb.ToBinding());
            // Each flag binding is built from a fresh property object that is not kept in a
            // member.
            checkbox_topofsetfix.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<SplicePlate, bool>(plate, p => p.IsTopOfsetFix).ToBinding());
            checkbox_bottomofsetfix.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<SplicePlate, bool>(plate, p => p.IsBottomOfsetFix).ToBinding());
            // The plate keeps one pair of flags for both its sides, as it keeps one width.
            checkbox_topofsetfix2.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<SplicePlate, bool>(plate, p => p.IsTopOfsetFix).ToBinding());
            checkbox_bottomofsetfix2.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<SplicePlate, bool>(plate, p => p.IsBottomOfsetFix).ToBinding());
            // This is the same call that the offset handler repeats when Bt or Bb changes.
            editor_partsizemode.SetData(plate);





        }





        public MultiValueProperty B { get; set; }
        public MultiValueProperty H { get; set; }
        public MultiValueProperty Ho { get; set; }
        public MultiValueProperty Bt { get; set; }
        public MultiValueProperty Bb { get; set; }
        public MultiValueProperty Material { get; set; }
        public MultiValueProperty Thickness { get; set; }

        /// <summary>
        /// Registered with the shear plate's option type and no change callback, the same way as in
        /// ShearPlateEditor.
        /// </summary>
        public static readonly DependencyProperty ImageOptionProperty =
            DependencyProperty.Register("imageoption", typeof(ShearPlateImageOption), typeof(SplicePlateEditor));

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
