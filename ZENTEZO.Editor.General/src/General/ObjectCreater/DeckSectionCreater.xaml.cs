/*
 * Window whose constructor only loads the layout declared in its XAML; this class adds no fields,
 * handlers or other logic.
 */
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Floors;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectCreater
{
    /// <summary>
    /// Interaction logic for DeckSectionCreater.xaml
    /// </summary>
    public partial class DeckSectionCreater : Window
    {
        public DeckSectionCreater()
        {
            // Named elements from the markup exist only after this call.
            InitializeComponent();

        }
    }
}
