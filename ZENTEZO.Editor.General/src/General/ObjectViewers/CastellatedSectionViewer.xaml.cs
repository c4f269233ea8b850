/*
 * User control that loads its XAML layout and exposes a SectionName text property plus a SetData
 * entry point that takes a castellated section.
 */
using ZENTEZO.Structures.FrameSections.SingleSections;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectViewers
{
    /// <summary>
    /// Interaction logic for CastellatedSectionViewer.xaml
    /// </summary>
    public partial class CastellatedSectionViewer : UserControl
    {
        public CastellatedSectionViewer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Plain auto-property: setting it raises no change notification, so bindings to it do not
        /// refresh by themselves.
        /// </summary>
        public string SectionName
        {
            get; set;
        }
        public void SetData(CastellatedSection section)
        {
           

        }
 
    }
}
