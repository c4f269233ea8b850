/*
 * Edits one or more splice plates. SetData loads thickness, material and part sizes into child
 * editors and sets four offset checkboxes from the plates' left and right offsets. Every toggle of
 * those boxes runs AttachImage, which maps the four states to the ImageOption dependency property.
 * The public MultiValueProperty members only forward to the child editors.
 */
using DevExpress.Xpf.Editors;
using Microsoft.Win32;
using ZENTEZO.Structures.Connections.ConnectionParts.SplicePlates;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for SplicePlateEditor.xaml
    /// </summary>
    public partial class SplicePlateEditor : UserControl
    {


        /// <summary>
        /// The plates passed to the most recent SetData call.
        /// </summary>
        SplicePlate[] plate;
        public SplicePlateEditor()
        {
            this.InitializeComponent();
            // All four boxes share one handler for both Checked and Unchecked, so any toggle
            // recomputes ImageOption from all four states. Programmatic changes in SetData raise
            // these events too.
            checkbox_topofsetfix.Checked += AttachImage;
            checkbox_topofsetfix.Unchecked += AttachImage;
            checkbox_bottomofsetfix.Checked += AttachImage;
            checkbox_bottomofsetfix.Unchecked += AttachImage;
            checkbox_topofsetfix2.Checked += AttachImage;
            checkbox_topofsetfix2.Unchecked += AttachImage;
            checkbox_bottomofsetfix2.Checked += AttachImage;
            checkbox_bottomofsetfix2.Unchecked += AttachImage;
        }
        /// <summary>
        /// The tests run in order and the first match sets ImageOption and returns. IsChecked is a
        /// nullable bool, so an indeterminate box satisfies neither == true nor == false and
        /// matches no branch.
        /// </summary>
        void AttachImage(object o, RoutedEventArgs s)
        {

            // All four boxes clear.
            if (checkbox_topofsetfix.IsChecked == false && checkbox_bottomofsetfix.IsChecked == false && checkbox_topofsetfix2.IsChecked == false && checkbox_bottomofsetfix2.IsChecked == false) { ImageOption = ShearPlateImageOption.AsymmetricPlate; return; }

            // The two diagonal pairs both give Symmetric: the first bottom with the second top
            // here, or the first top with the second bottom on the next line.
            if (checkbox_topofsetfix.IsChecked == false && checkbox_bottomofsetfix2.IsChecked == false && checkbox_bottomofsetfix.IsChecked == true && checkbox_topofsetfix2.IsChecked == true) { ImageOption = ShearPlateImageOption.Symmetric; return; }
            if (checkbox_topofsetfix2.IsChecked == false && checkbox_bottomofsetfix.IsChecked == false && checkbox_topofsetfix.IsChecked == true && checkbox_bottomofsetfix2.IsChecked == true) { ImageOption = ShearPlateImageOption.Symmetric; return; }

            // Exactly one box, or both boxes of one pair, checked: each combination has its own picture.
            if (checkbox_topofsetfix2.IsChecked == false && checkbox_bottomofsetfix2.IsChecked == false && checkbox_bottomofsetfix.IsChecked == false && checkbox_topofsetfix.IsChecked == true) { ImageOption = ShearPlateImageOption.Lower_WithClearance_Fli_ExceptUpper; return; }
            if (checkbox_topofsetfix2.IsChecked == false && checkbox_bottomofsetfix2.IsChecked == true && checkbox_bottomofsetfix.IsChecked == false && checkbox_topofsetfix.IsChecked == false) { ImageOption = ShearPlateImageOption.Lower_WithClearance_except_upper; return; }

            if (checkbox_topofsetfix.IsChecked == false && checkbox_topofsetfix2.IsChecked == true && checkbox_bottomofsetfix.IsChecked == false && checkbox_bottomofsetfix2.IsChecked == true) { ImageOption = ShearPlateImageOption.WithClearance_Flip_Except_Lower; return; }
            if (checkbox_topofsetfix.IsChecked == false && checkbox_bottomofsetfix.IsChecked == true && checkbox_bottomofsetfix2.IsChecked == false && checkbox_topofsetfix2.IsChecked == false) { ImageOption = ShearPlateImageOption.WithClearance_Except_Lower; return; }

            if (checkbox_topofsetfix.IsChecked == true && checkbox_topofsetfix2.IsChecked == false && checkbox_bottomofsetfix.IsChecked == true && checkbox_bottomofsetfix2.IsChecked == false) { ImageOption = ShearPlateImageOption.WithClearance_Lower_Except_Upper; return; }
            if (checkbox_bottomofsetfix.IsChecked == false && checkbox_bottomofsetfix2.IsChecked == false && checkbox_topofsetfix.IsChecked == false && checkbox_topofsetfix2.IsChecked == true) { ImageOption = ShearPlateImageOption.WithClearance_Upper_Flip_Except_Lower; return; }

            if (checkbox_topofsetfix.IsChecked == false && checkbox_topofsetfix2.IsChecked == false && checkbox_bottomofsetfix.IsChecked == true && checkbox_bottomofsetfix2.IsChecked == true) { ImageOption = ShearPlateImageOption.WithClearance2; return; }

            // Reached when both top boxes are checked with both bottoms clear, when three or four
            // boxes are checked, or when any box is indeterminate. ImageOption keeps its previous
            // value and is passed to the message with the owning window.
            MessageBoxHelper.AppendImageMessage("Seçilen Formatta Bir Görüntü Desteği bulunamadı", ImageOption, Window.GetWindow(this));

        }

        private void OnPropertyValueChanged(PropertyCahngedInfo o)
        {

        }

        /// <summary>
        /// These accessors store nothing locally, so each get returns whatever the child editor
        /// currently holds.
        /// </summary>
        public MultiValueProperty FlangeWidth { get => editor_partsizemode.B; set => editor_partsizemode.B = value; }
        public MultiValueProperty PlateHeight { get => editor_partsizemode.H; set => editor_partsizemode.H = value; }
        public MultiValueProperty HoleOffset { get => editor_partsizemode.Ho; set => editor_partsizemode.Ho = value; }
        public MultiValueProperty TopWidth { get => editor_partsizemode.Bt; set => editor_partsizemode.Bt = value; }
        public MultiValueProperty BottomWidth { get => editor_partsizemode.Bb; set => editor_partsizemode.Bb = value; }
        public MultiValueProperty Material { get => editor_material.Value; set => editor_material.Value = value; }
        public MultiValueProperty Thickness { get => editor_thickness.Thickness; set => editor_thickness.Thickness = value; }


        /// <summary>
        /// Thickness and material are read across all plates, and the size editor gets each plate's
        /// Part. The checkboxes read only the first plate's value. Both first-side boxes come from
        /// OffsetLeft and both second-side boxes from OffsetRight, so after loading each side's
        /// pair matches. The result is all clear (AsymmetricPlate), the first pair
        /// (WithClearance_Lower_Except_Upper), the second pair (WithClearance_Flip_Except_Lower),
        /// or all four, which gives the message. Each assignment that changes a box runs
        /// AttachImage, so intermediate combinations are evaluated as the boxes are set one by one.
        /// </summary>
        public void SetData(SplicePlate[] plate)
        {
            this.plate = plate;

            this.editor_thickness.Thickness = this.GetPropertyValue<SplicePlate, double>(plate, a => a.Profile.Thickness);
            this.editor_material.Value = this.GetPropertyValue<SplicePlate, double>(plate, a => a.Profile.Material);
            this.editor_partsizemode.SetData(plate.Select(b => b.Part).ToArray());
            MultiValueProperty mms = this.GetPropertyValue<SplicePlate, double>(plate, a => a.Profile.OffsetLeft);
            // Convert.ToBoolean turns a zero offset into false and any nonzero offset into true,
            // so an offset of 0 clears the box and 12.5 checks it.
            checkbox_bottomofsetfix.IsChecked = Convert.ToBoolean(mms.PropertyValues[0].Value);
            MultiValueProperty mmss = this.GetPropertyValue<SplicePlate, double>(plate, a => a.Profile.OffsetLeft);
            checkbox_topofsetfix.IsChecked = Convert.ToBoolean(mmss.PropertyValues[0].Value);
            MultiValueProperty mm = this.GetPropertyValue<SplicePlate, double>(plate, a => a.Profile.OffsetRight);
            checkbox_topofsetfix2.IsChecked = Convert.ToBoolean(mm.PropertyValues[0].Value);
            MultiValueProperty mmm = this.GetPropertyValue<SplicePlate, double>(plate, a => a.Profile.OffsetRight);
            checkbox_bottomofsetfix2.IsChecked = Convert.ToBoolean(mmm.PropertyValues[0].Value);
        }

        #region ImageOption=>
        /// <summary>
        /// Written by AttachImage. As a dependency property it can be bound in XAML, and it is
        /// registered without metadata, so it starts at the enum type's default value.
        /// </summary>
        public ShearPlateImageOption ImageOption
        {
            get { return (ShearPlateImageOption)GetValue(ImageOptionProperty); }
            set { SetValue(ImageOptionProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ImageOption.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ImageOptionProperty =
            DependencyProperty.Register("ImageOption", typeof(ShearPlateImageOption), typeof(SplicePlateEditor));


        #endregion




    }
}
