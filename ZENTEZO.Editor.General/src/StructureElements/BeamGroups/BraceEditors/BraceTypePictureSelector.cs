/*
 * Defines a DataTemplateSelector whose override never chooses a template.
 */
using System.Windows.Controls;
using System.Windows;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public class BraceTypePictureSelector: DataTemplateSelector
    {
      
        /// <summary>
        /// Returns null for every item and container, so this selector picks no template.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;
        }
    }
}
