/*
 * Window whose constructor only loads the layout declared in its XAML; this class keeps no fields
 * and has no handlers, so any behaviour comes from the markup.
 */
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureGroups.Cranes;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General.ObjectCreater
{
    /// <summary>
    /// Interaction logic for CraneRailCreater.xaml
    /// </summary>
    public partial class CraneRailCreater : Window
    {

        public CraneRailCreater()
        {
            // Must run before any named XAML element is used.
            InitializeComponent();

        }
    }
}
