/*
 * Fills the panel for a truss's zigzag part. Four check boxes show the part's visibility and
 * direction flags, and the nested hidden-index editor receives the parts and trusses.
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
    /// Interaction logic for ZigZagEditor.xaml
    /// </summary>
    public partial class ZigZagEditor : UserControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public ZigZagEditor()
        {

            this.InitializeComponent();
        }

        /// <summary>
        /// Each call replaces the previous bindings, so the boxes always follow the latest parts.
        /// </summary>
        public void setdata(TrussPartZigZag[] parts, object[] trusses)
        {
            // With the parts array as source, WPF resolves the path on the collection view's
            // current item, which is the first part at first. The OneWay mode means the check box
            // never writes to the part through this binding.
            this.checkbox_visible.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartZigZag.Visible)), Mode = BindingMode.OneWay });
            this.checkbox_changedireiction.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartZigZag.ChangeDirection)), Mode = BindingMode.OneWay });
            this.checkbox_createfirst.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartZigZag.FirstVisible)), Mode = BindingMode.OneWay });
            this.checkbox_createlast.SetBinding(CheckBox.IsCheckedProperty, new Binding() { Source = parts, Path = new System.Windows.PropertyPath(nameof(TrussPartZigZag.LastVisible)), Mode = BindingMode.OneWay });
            // Index changes made in the nested editor are cloned into every part of this array.
            this.hideindexeditor.SetData(parts, trusses);
        }
    }
}
