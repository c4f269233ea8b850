using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionCuts;

namespace ZENTEZO.Editor.Connections.Cuts
{
    /// <summary>
    /// NotchCutEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(NotchCut))]
    public partial class NotchCutEditor : UserControl, IEditorControl
    {
        public NotchCutEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds only for exactly one object; any other count leaves the panel unchanged.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            if (objects.Length == 1)
            {
                NotchCut geometry = objects[0] as NotchCut;
                DataContext = geometry;

            }
        }

        public string Header => "Notch Editor";


    }
}
