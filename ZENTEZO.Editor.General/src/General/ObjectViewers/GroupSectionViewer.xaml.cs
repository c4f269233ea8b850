/*
 * User control that loads its XAML layout, keeps the steel group section passed to SetData and
 * exposes a SectionName property.
 */
using ZENTEZO.Structures.FrameSections.GroupSections;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectViewers
{
    /// <summary>
    /// Interaction logic for GroupSectionViewer.xaml
    /// </summary>
    public partial class GroupSectionViewer : UserControl
    {
        /// <summary>
        /// Null until SetData is called; each call overwrites the reference.
        /// </summary>
        SteelGroupSection section;

        public GroupSectionViewer()
        {
            InitializeComponent();
        }
        public void SetData(SteelGroupSection section)
        {
            this.section = section;

        }
        /// <summary>
        /// Auto-property with no change notification, so changing it does not update bound XAML
        /// elements.
        /// </summary>
        public string SectionName
        {
            get; set;
        }
       
    }
}
