/*
 * Edits a single angle part. SetData stores the angle, binds the material, section and
 * invert-position editors to property objects built from it, and sets the check box from the
 * angle. Button_Click writes the check state back through InvertPosition and then requests a
 * redraw of the stored angle. The three properties read and write the editors' DataContext as
 * MultiValueProperty.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for AngleSimpleEditor.xaml
    /// </summary>
    public partial class AngleSimpleEditor : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Set by SetData and used as the redraw target in Button_Click.
        /// </summary>
        PartAngle angle;
        public AngleSimpleEditor()
        {
            InitializeComponent();
        }
        #region Events

        /// <summary>
        /// Returns early when the check box's DataContext is not a MultiValueProperty, for example
        /// before SetData has run.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (InvertPosition == null) return;
            // An indeterminate (null) IsChecked is stored as false.
            InvertPosition.Value = editor_position.IsChecked == true;
            // Called after the value is written, so the redraw shows the new position.
            EditorServises.RequestRedraw(this, angle);
        }

        #endregion

        #region Method

        public void SetData(PartAngle angle)
        {
            this.angle = angle;
            //Material
            editor_material.setdata(new[] { angle }.GetElementObjects(a => a.Material));
            //Section
            this.editor_section.SetData(new[] { angle }.GetElementObjects(a => a.Section));
            //Position
            editor_position.DataContext = new[] { angle }.GetElementObjects(a => a.InvertPosition);
            // Set directly from the angle, so the box shows the current value even without a
            // binding.
            editor_position.IsChecked = angle.InvertPosition;


        }

        /// <summary>
        /// The as-cast returns null for any other DataContext type, which is the case Button_Click
        /// guards against.
        /// </summary>
        public MultiValueProperty InvertPosition
        {
            get => editor_position.DataContext as MultiValueProperty;
            set => editor_position.DataContext = value;
        }

        public MultiValueProperty Section
        {
            get => editor_section.DataContext as MultiValueProperty;
            set => editor_section.DataContext = value;
        }

        public MultiValueProperty Material
        {
            get => editor_material.DataContext as MultiValueProperty;
            set => editor_material.DataContext = value;
        }

        #endregion

        
    }
}
