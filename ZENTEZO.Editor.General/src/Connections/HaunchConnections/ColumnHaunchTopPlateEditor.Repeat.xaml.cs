/*
 * WPF user control for the top-plate data of column-to-beam haunches, plus a DataTemplateSelector.
 * SetData takes an array of connections, and the selector returns null for every item, which
 * chooses no template.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionDatas;
using System.Windows;
using System.Windows.Controls;
using Color = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Kolon-Kiriş haunchlarında üst plaka bilgilerini sunar
    /// </summary>
    public partial class ColumnHaunchTopPlateEditor : UserControl
    {
        public ColumnHaunchTopPlateEditor()
        {
            // Builds the control's visual tree from its XAML.
            InitializeComponent();
        }

        /// <summary>
        /// Takes the connections as an array; its contents are not read, so an empty array or null
        /// has no effect.
        /// </summary>
        public void SetData(Structures.Connections.Connection[] connecions)
        {

        }
    }

    public class comboboxtemplateseelctor : DataTemplateSelector
    {
        /// <summary>
        /// WPF calls this for each item to choose its template; returning null means this selector
        /// picks none.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }
}
