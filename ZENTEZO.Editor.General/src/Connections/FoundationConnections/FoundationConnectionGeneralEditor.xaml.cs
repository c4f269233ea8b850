/*
 * Editor panel registered for ConnectionCFBase. It always fills the concrete plate editor. It
 * shows the shear key and concrete hole groups only when at least one selected base contains such
 * an element. Both kinds of element are found by type among all elements of each connection rather
 * than through a dedicated property.
 */
using System.Linq;
using System.Windows;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionCuts;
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
        /// The concrete plate, shear key and hole editors get those parts of every selected
        /// column base; the shear key and hole groups show only when the bases have them.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var cons = objects.OfType<ConnectionCFBase>().ToArray();
            // A selection without any ConnectionCFBase leaves the editors and the group visibility
            // as they were.
            if (cons.Length == 0)
                return;
            editor_concreteplate.SetData(cons.Select(c => c.concrete).Where(p => p != null).ToArray());
            // Searching every element by type means a base with no shear key adds nothing, so the
            // array is empty rather than holding nulls.
            var shearframes = cons.SelectMany(c => c.GetAllElements().OfType<FoundationShearFrame>()).ToArray();
            // When collapsed, the shear key group is hidden and its editor is not given new data,
            // so it still holds whatever it was given before.
            group_kaymaprofili.Visibility = shearframes.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
            if (shearframes.Length > 0)
                editor_shearframe.SetData(shearframes);
            // The holes are gathered the same way, as CutBaseConcreteHole elements among all
            // elements of each connection.
            var holes = cons.SelectMany(c => c.GetAllElements().OfType<CutBaseConcreteHole>()).ToArray();
            // As with the shear key, the hole group is collapsed and its editor left untouched
            // when no hole is found.
            accord_hole.Visibility = holes.Length > 0 ? Visibility.Visible : Visibility.Collapsed;
            if (holes.Length > 0)
                editor_cuthole.SetData(holes);
        }
    }
    

}
