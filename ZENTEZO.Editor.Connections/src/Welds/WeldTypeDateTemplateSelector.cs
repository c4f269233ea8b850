/*
 * A template selector that returns null for every item and container, so it never chooses a
 * template.
 */
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Welds
{
    public class WeldTypeDateTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }
}
