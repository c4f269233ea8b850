/*
 * Fills the girt frame editor's sub-editors from a selection of GirtFramePart objects. Section,
 * material and rotation are passed on as per-part collections built by GetElementObjects. The
 * auto-length check box and the length text box are bound to values that GetPropertyValue builds
 * over all parts for a single property.
 */
using ZENTEZO.Editor.General;

using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;

using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PurlinPartFrame.xaml
    /// </summary>
    public partial class PurlinPartFrame : UserControl
    {
        public PurlinPartFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each field edits that value of every selected part.
        /// </summary>
        public void SetData(GirtFramePart[] parts)
        {
            // The same section collection feeds the section editor and the rotation editor; the
            // rotation editor also gets each part's RotateDock.
            var section = parts.GetElementObjects(p => p.Section);
            section_editor.SetData(section);
            editor_material.setdata(parts.GetElementObjects(p => p.Material));
            rotateeditor.SetData(section, parts.GetElementObjects(p => p.RotateDock));
            // ToBinding yields what SetBinding takes, which ties IsChecked to the bool
            // IsAutoSetLength and the text box to the float L.
            checkbox_autolength.SetBinding(CheckBox.IsCheckedProperty, this.GetPropertyValue<GirtFramePart, bool>(parts, p => p.IsAutoSetLength).ToBinding());
            textbox_length.SetBinding(TextBox.TextProperty, this.GetPropertyValue<GirtFramePart, float>(parts, p => p.L).ToBinding());
        }
    }
}
