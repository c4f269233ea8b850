/*
 * Hosts the group section view defined in its XAML; the code only loads the component and adds no
 * data or event handling.
 */
using SectionDesigner;
using ZENTEZO.Structures.FrameSections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for GroupSectionEditor.xaml
    /// </summary>
    public partial class GroupSectionEditor : UserControl
    {
        public GroupSectionEditor()
        {
            InitializeComponent();
        }
        
    }
}
