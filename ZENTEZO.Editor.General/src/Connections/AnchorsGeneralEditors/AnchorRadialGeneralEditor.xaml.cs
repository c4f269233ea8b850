/*
 * A connection editor registered for radial anchor bolts, with a fixed header. SetSource leaves
 * the control as it is, whatever objects it receives, so no selection state reaches its controls.
 */
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.ParBolts;
using ZENTEZO.Editor.DesignPropEditor.Bolts;
using ZENTEZO.Editor.DesignPropEditor.Creators;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.DesignProperties.BoltProperty;
using ZENTEZO.Structures.ConnectionUtilLibrary;
using ZENTEZO.Structures.ConnectionUtilLibrary.BoltUtils;
using ZENTEZO.Structures.ConnectionUtilLibrary.DesignedTemplates;
using ZENTEZO.Structures.ConnectionUtilLibrary.Geometric;
using ZENTEZO.Structures.ConnectionUtilLibrary.Results;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.AnchorsGeneralEditors
{
    /// <summary>
    /// Interaction logic for AnchorRadialGeneralEditor.xaml
    /// </summary>
    [EditorType(typeof(AnchorBoltRadial))]

    public partial class AnchorRadialGeneralEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Builds the controls declared in the matching XAML; the editor holds no other state.
        /// </summary>
        public AnchorRadialGeneralEditor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {
           
        }
        /// <summary>
        /// The header is constant and does not depend on the objects passed to SetSource.
        /// </summary>
        public string Header => "Ankaraj Bulon";
    }
}
