using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Connections = ZENTEZO.Structures.Connections;
using Forces = ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Foundations;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnectionGeneralEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionCFBase))]
    public partial class FoundationConnectionGeneralEditor : UserControl, IEditorControl
    {
        public FoundationConnectionGeneralEditor()
        {
            InitializeComponent();
        }
        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnectionGeneralEditor_Name;
        /// <summary>
        /// The passed objects are not read here, so the concrete plate, shear key and hole editors
        /// in this panel get no data from this call.
        /// </summary>
        public void SetSource(params object[] objects)
        {
           
        }
    }
    

}
