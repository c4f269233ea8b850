/*
 * Fills the panel for a truss's diagonal part. Five check boxes show flags of the given parts, and
 * the nested hidden-index editor receives the same parts along with the trusses.
 * GeneralTrussEditor passes a one-element array here.
 */
namespace ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors
{
    using DevExpress.Xpf.Grid;
    using ZENTEZO.Structures.Sections;
    using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// Interaction logic for DiagonalEditor.xaml
    /// </summary>
    public partial class DiagonalEditor : UserControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public DiagonalEditor()
        {

            this.InitializeComponent();
        }

        /// <summary>
        /// Calling this again rebinds every box to the new parts, because SetBinding replaces the
        /// binding a property already has.
        /// </summary>
        public void setdata(TrussPartEgik[] parts, object[] trusses)
        {
            // The Source is the parts array, and the path names an item property, so WPF resolves
            // it through the array's default collection view. Each box therefore shows the current
            // item, which is the first part at first. OneWay means that ticking a box writes
            // nothing back through this binding.
            this.checkbox_visible.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartEgik.Visible)), Mode = BindingMode.OneWay  });
            this.checkbox_changedireiction.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartEgik.ChangeDirection)), Mode = BindingMode.OneWay });
            this.checkbox_changedireictionmid.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartEgik.ChangeDirectionMid)), Mode = BindingMode.OneWay });
            this.checkbox_createfirst.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartEgik.FirstVisible)), Mode = BindingMode.OneWay });
            this.checkbox_createlast.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartEgik.LastVisible)), Mode = BindingMode.OneWay });
            // Index edits made there are copied to every part in this array.
            this.hideindexeditor.SetData(parts,trusses);
        }
    }
}
