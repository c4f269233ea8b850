using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.BoltGeneralEditors
{
    /// <summary>
    /// Interaction logic for LinearBoltGeneralEditor.xaml
    /// </summary>
    [EditorType(typeof(BoltLinear))]
    public partial class LinearBoltGeneralEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Only builds the XAML tree; the child editors receive no data from this class.
        /// </summary>
        public LinearBoltGeneralEditor()
        {
            this.InitializeComponent();
        }

        public string Header => ConnectionEditorConstant.Bolt_Header;

        /// <summary>
        /// Ignores every argument, so the pattern and bolt editors keep whatever source they
        /// already had.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }
    }
}
