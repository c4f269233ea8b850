/*
 * Code-behind for two WPF user controls that edit a deck section. DeckSectionEditor keeps its
 * section in a dependency property named Section, and DeckSectionPopupEditor only loads its
 * markup.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureElements.Floors;

namespace ZENTEZO.Editor.General
{
    public partial class DeckSectionEditor : UserControl
    {
        public DeckSectionEditor()
        {
            InitializeComponent();
        }

        public DeckSection Section
        {
            get { return (DeckSection)GetValue(MyPropertyProperty); }
            set { SetValue(MyPropertyProperty, value); }
        }

        /// <summary>
        /// Registered under the name Section with no metadata, so the default is null and no code
        /// here runs when the value changes.
        /// </summary>
        public static readonly DependencyProperty MyPropertyProperty =
            DependencyProperty.Register("Section", typeof(DeckSection), typeof(DeckSectionEditor));

    }

    public partial class DeckSectionPopupEditor : UserControl
    {
        public DeckSectionPopupEditor()
        {
            InitializeComponent();
        }
    }
}
