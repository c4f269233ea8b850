/*
 * WPF DataTemplateSelector that returns the resource keyed WeldEditorTemplate for Weld items and
 * null for all other input.
 */
using ZENTEZO.Structures.Connections.Connectors.Welds;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Welds
{
    public class WeldTypeDateTemplateSelector: DataTemplateSelector
    {

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            FrameworkElement element = container as FrameworkElement;
                      
            // A null item, or a container that is not a FrameworkElement, falls through to the
            // null return.
            if ((element != null) && (item != null)) 
            {
                if (item is Weld == true)
                {
                    // FindResource searches upward from the container and throws if the key is not
                    // found; the as cast gives null for a non-DataTemplate resource.
                    return element.FindResource("WeldEditorTemplate") as DataTemplate;

                }

            }

            return null;
        }

    }
}
