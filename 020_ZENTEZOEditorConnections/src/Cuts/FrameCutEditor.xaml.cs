using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// FrameCutEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(CutFrame))]
    public partial class FrameCutEditor : UserControl, IEditorControl
    {
        public FrameCutEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Acts only on a single selection; otherwise the previous DataContext stays.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                // A wrong type leaves geometry null, which clears the binding instead of throwing.
                CutFrame geometry = objects[0] as CutFrame;
                DataContext = geometry;

            }
        }

        public string Header => "Frame Editor";


    }
}
