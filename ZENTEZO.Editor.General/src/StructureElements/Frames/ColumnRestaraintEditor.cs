/*
 * Edits the end restraints of the selected columns. The check box is bound to each column's
 * automatic-restraint object, and the rest is handed to a nested restraint editor. Both parts get
 * the same array in a single setdata call.
 */
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class ColumnRestaraintEditor : UserControl {
        public ColumnRestaraintEditor() {
            InitializeComponent();
        }
        /// <summary>
        /// The box edits whether the columns' supports are found automatically; the restraint
        /// editor edits their end restraints.
        /// </summary>
        public void setdata(ZENTEZO.Structures.StructureElements.Frames.Column[] columns) {
            // The sources are the Automatic_Restrain objects of the columns, not the columns
            // themselves, so the box reads and writes their Enabled flags. PropertyChanged writes
            // each toggle back at once.
            checkbıx_autorestraint.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(ZENTEZO.Structures.Usermakros.MultiValueProperty.Value)) { Source = new ZENTEZO.Structures.Usermakros.MultiValueProperty(nameof(ZENTEZO.Structures.StructureElements.Frames.FrameRestraint_Automatic.Enabled), System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(columns, c => c.Automatic_Restrain))), UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });
            editor_restraint.setdata(columns);
        }
    }
}
