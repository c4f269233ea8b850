/*
 * Offers a combo box of stored plate sections filtered to two section types. It also defines a
 * template selector that gives every combo box item the same template resource.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Connections = ZENTEZO.Structures.Connections;
using Forces = ZENTEZO.Structures;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.General;
using ZENTEZO.Inventory;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Interaction logic for ColumnHaunchTopPlateEditor.xaml
    /// </summary>
    public partial class ColumnHaunchTopPlateEditor : UserControl
    {
       
        public ColumnHaunchTopPlateEditor()
        {
            InitializeComponent();
        }
        public void SetData(ZENTEZO.Structures.Connections.Connection[] connecions)
        {

            // Keeps the sections whose Type is WFLEFT or WFRIGHT; with bool operands the | acts as
            // a logical OR that evaluates both sides.
            combobox.ItemsSource = DataStorage.Default.plate_sections_se.Where((qx) => qx.Type == PlateSections.EnPlateSectionType.WFLEFT | qx.Type == PlateSections.EnPlateSectionType.WFRIGHT).ToList();

        }
    }

    /// <summary>
    /// Ignores the item and returns the resource keyed "custom" for all of them. The lookup starts
    /// at the container and walks up through its resources.
    /// </summary>
    public class comboboxtemplateseelctor: DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return (DataTemplate)((FrameworkElement)container).FindResource("custom");
        
        }
    }
}
