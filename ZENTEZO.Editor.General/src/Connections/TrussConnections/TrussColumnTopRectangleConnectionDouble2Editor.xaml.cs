/*
 * WPF user control tied to its XAML layout and registered through EditorType for both
 * TrussColumnTwoRectangleTopConnection and TrussColumnTwoRectangleTopPipe, so one editor class
 * covers the rectangle connection and its pipe variant.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Truses;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// Interaction logic for TrussColumnTopRectangleConnectionDouble2Editor.xaml
    /// </summary>
    [EditorType(typeof(TrussColumnTwoRectangleTopConnection), typeof(TrussColumnTwoRectangleTopPipe))]
    public partial class TrussColumnTopRectangleConnectionDouble2Editor : UserControl, IEditorControl
    {
        public TrussColumnTopRectangleConnectionDouble2Editor()
        {
            // Builds the controls declared in the XAML file before use.
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
        }

        public string Header => "Truss Column One Top Connection";
    }
}
