/*
 * Defines a DataTemplateSelector subclass whose only override hands the call straight back to the
 * base class.
 */
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public class AlingTypeDatatemplateSeector : DataTemplateSelector
    {
        /// <summary>
        /// Adds no selection logic of its own; the result is whatever the base DataTemplateSelector
        /// returns for this item and container.
        /// </summary>
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            return base.SelectTemplate(item, container);
        }
    }

    
}
