/*
 * A WPF template selector that returns null for every item, so it never picks a template itself.
 */
using ZENTEZO.Editor.Usermakros.Dialogs;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    public class GussetAlingDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }
}
