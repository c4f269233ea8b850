/*
 * User control that loads its XAML layout, holds the deck section last given to SetData and
 * exposes a SectionName text property.
 */
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Floors;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectViewers
{
    /// <summary>
    /// Interaction logic for DeckSectionViewer.xaml
    /// </summary>
    public partial class DeckSectionViewer : UserControl
    {
        /// <summary>
        /// Null until SetData runs, and replaced on each call, so it always refers to the latest
        /// section passed in.
        /// </summary>
        DeckSection section;
        public DeckSectionViewer()
        {
            InitializeComponent();
        }
        public void SetData(DeckSection section)
        {
            // Keeps the caller's instance itself, so changes made to that object elsewhere show
            // through this field.
            this.section = section;

        }
        public string SectionName
        {
            get; set;
        }
       
    }
}
