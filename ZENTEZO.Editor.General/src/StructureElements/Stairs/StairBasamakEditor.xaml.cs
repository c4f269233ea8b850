/*
 * Points the section editor at the BasamakSectionSelector of each given stair through
 * HandRaillingEditor.SetSections, the helper the handrail and stair editors share.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// StairBasamakEditor.xaml etkileşim mantığı
    /// </summary>
    public partial class StairBasamakEditor : UserControl
    {
        public StairBasamakEditor()
        {
            InitializeComponent();
        }

        public void Setdata(Stair[] stairs)
        {
            HandRaillingEditor.SetSections(editor_section, stairs, s => s.BasamakSectionSelector);
        }
    }


}
