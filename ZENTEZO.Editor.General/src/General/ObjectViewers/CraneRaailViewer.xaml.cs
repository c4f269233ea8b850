/*
 * User control that loads its XAML layout and keeps the crane rails handed to SetData in a private
 * field, alongside a plain SectionName property.
 */
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureGroups.Cranes;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectViewers
{
    /// <summary>
    /// Interaction logic for CraneRaailViewer.xaml
    /// </summary>
    public partial class CraneRaailViewer : UserControl
    {
        /// <summary>
        /// Stays null until SetData is first called; each later call replaces it.
        /// </summary>
        CraneRails section;
        public CraneRaailViewer()
        {
            InitializeComponent();
        }
        public void SetData(CraneRails section)
        {
            // Stores the reference as given, with no null check and no copy.
            this.section = section;
        }
        public string SectionName
        {
            get; set;
        }
       
    }
}
