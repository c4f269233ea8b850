/*
 * WPF user control tied to its XAML layout and registered through EditorType for both
 * TrussColumnTwoTopConnection2 and TrussColumnTwoTopConnectionPipe2, so one editor class covers
 * the plain and pipe variants.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopConnectionDouble2Editor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoTopConnection2), typeof(TrussColumnTwoTopConnectionPipe2))]
    public partial class TrussColumnTopConnectionDouble2Editor : UserControl, IEditorControl
    {
        public TrussColumnTopConnectionDouble2Editor()
        {
            // Builds the controls declared in the XAML file; nothing else runs at construction.
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
        }

        public string Header => "Truss Column One Top Connection";
    }
}
