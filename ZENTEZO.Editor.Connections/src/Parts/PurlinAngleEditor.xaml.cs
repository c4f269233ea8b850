/*
 * Edits one or more purlin angle parts in a single panel. SetData reads each shared value from all
 * the given angles (start and end offsets, L, material, section and the direction flag) into
 * multi-value properties and binds the form controls to them. Each binding is built from the
 * property assigned just before it, so a property must be set before its control is bound. The
 * material, section and size-mode editors receive the same data.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Usermakros;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Materials;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PurlinAngleEditor.xaml
    /// </summary>
    public partial class PurlinAngleEditor : UserControl
    {
        public PurlinAngleEditor()
        {
            InitializeComponent();
        }

        PartAngleAsık[] angle;
        /// <summary>
        /// Keeps the caller's array by reference, not a copy, so replacing an element there also
        /// changes what this editor holds. Each control shows the angles' value and writes an edit
        /// to all of them.
        /// </summary>
        public void SetData(params PartAngleAsık[] angle)
        {
            this.angle  = angle; 
            // A null or empty selection still replaces the stored array, but every control keeps
            // whatever binding it had before.
            if (angle == null || angle.Length == 0)
                return;
            OfsetTop = this.GetPropertyValue<PartAngleAsık, float>(angle, a => a.StartOfset);
            OfsetBottom = this.GetPropertyValue<PartAngleAsık, float>(angle, a => a.EndOfset);
            L = this.GetPropertyValue<PartAngleAsık, float>(angle, a => a.L);
            Material = this.GetPropertyValue<PartAngleAsık, FrameSteelMaterial>(angle, a => a.Material);
            // Section is taken from each angle's PartFrame and read as object rather than as a
            // typed value.
            Section = this.GetPropertyValue<PartAngleAsık, object>(angle, a => a.PartFrame.Section);
            editor_ofsetstart.SetBinding(TextBox.TextProperty, OfsetTop.ToBinding());
            editor_ofsetend.SetBinding(TextBox.TextProperty, OfsetBottom.ToBinding());
            editor_L.SetBinding(TextBox.TextProperty, L.ToBinding());
            editor_material.setdata(Material);
            editor_section.SetData(Section);
            editor_partsizemode.SetData(angle);
            // The direction flag's property object is built inline and not kept in a member,
            // unlike the values above.
            checkbox_changedirection.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<PartAngleAsık, bool>(angle, a => a.IsChangePosition).ToBinding());
        }



        public MultiValueProperty OfsetTop { get; set; }
        public MultiValueProperty OfsetBottom { get; set; }
        public MultiValueProperty Section { get; set; }
        public MultiValueProperty L { get; set; }
        public MultiValueProperty Material { get; set; }
    }
}
