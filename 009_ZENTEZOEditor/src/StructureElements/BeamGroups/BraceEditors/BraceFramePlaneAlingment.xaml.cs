using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public partial class BraceFramePlaneAlingment : UserControl
    {
        /// <summary>
        /// Girt and purlin panels bind their selections here with isortadikme set to false.
        /// </summary>
        public BraceFramePlaneAlingment()
        {
            InitializeComponent();
        }
        /// <summary>
        /// isortadikme defaults to false when omitted.
        /// </summary>
        public void SetData(BraceGroup[] braces, bool isortadikme = false)
        {
        }
        public void SetData(MultiValueProperty propertymainplanealing)
        {
        }
    }
    public class BraceFrameAlingOptionSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return null;

        }
    }

}
