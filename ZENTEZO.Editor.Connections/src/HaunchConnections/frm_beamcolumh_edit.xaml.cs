/*
 * Editor for the top plate of welded haunch corners, plus a template selector for combo boxes.
 * SetData fills the combo box with every TopPlateAlingOption value and binds it to the alignment
 * of all welded corners. It also binds the text box to their offset. The selector picks
 * "template_2" for the entry ".." and "template_1" for anything else.
 */
using System;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamColumnMids;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.Connections.HaunchConnections;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    public partial class ColumnHaunchTopPlateEditor : UserControl
    {
        public ColumnHaunchTopPlateEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The top plate's alignment in the combo box and its offset in the text box, over every
        /// welded corner among the connections.
        /// </summary>
        public void SetData(Connection[] connecions)
        {
            var corners = connecions.OfType<ConnectionHaunchCornerWelded>().ToArray();
            // With no welded corners the method returns early, so items and bindings from an
            // earlier call stay in place.
            if (corners.Length == 0)
                return;
            combobox.ItemsSource = Enum.GetValues(typeof(TopPlateAlingOption));
            // The binding is built over the whole corner array, not just one corner, so edits can
            // reach every selected corner.
            combobox.SetBinding(ComboBox.SelectedItemProperty, this.GetPropertyValue<ConnectionHaunchCornerWelded, TopPlateAlingOption>(corners, c => c.TopPlateAlingOption).ToBinding());
            textbox.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ConnectionHaunchCornerWelded, float>(corners, c => c.TopPlateOfset).ToBinding());
        }

    }

    public class comboboxtemplateseelctor : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            // A plain string item takes precedence over a ComboBoxItem's content. A ComboBoxItem
            // whose content is not a string makes the cast throw.
            string f1 = item as string;
            string f2 = null;
            if (item is ComboBoxItem) f2 = (string)(item as ComboBoxItem).Content;
            string str = f2;
            if (f1 != null) str = f1;

            // TryFindResource searches upward from the container through the resource tree. A null
            // container, or a missing resource, returns null.
            if (str == "..") return (container as FrameworkElement)?.TryFindResource("template_2") as DataTemplate;
            else return (container as FrameworkElement)?.TryFindResource("template_1") as DataTemplate;


        }


    }

}
