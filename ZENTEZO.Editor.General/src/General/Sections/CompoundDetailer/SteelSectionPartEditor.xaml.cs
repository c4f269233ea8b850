/*
 * User control that loads its XAML layout and keeps the group section parts array passed to
 * setdata.
 */
using SectionDesigner.GroupSections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.Sections.CompoundDetailer
{
    /// <summary>
    /// Interaction logic for SteelSectionPartEditor.xaml
    /// </summary>
    public partial class SteelSectionPartEditor : UserControl
    {
        /// <summary>
        /// Holds the caller's array reference; an array is not copied on assignment, so the
        /// caller's later changes to its elements appear here.
        /// </summary>
        GroupSectionPart[] Parts;
        public SteelSectionPartEditor()
        {
            InitializeComponent();
        }
        public void setdata(GroupSectionPart[] parts)
        {
            Parts = parts;
        }
    }
}
