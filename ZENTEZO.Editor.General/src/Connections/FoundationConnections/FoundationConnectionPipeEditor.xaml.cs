/*
 * Editor panel registered for ConnectionCFCircle pipe column bases. SetSource filters the
 * selection to those connections and hands the plate, shear key and anchor editors their parts
 * from all of them. The base plate and anchor editors also receive the whole selection. Only welds
 * touching the radial base plate reach the weld editor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Connections = ZENTEZO.Structures.Connections;
using Forces = ZENTEZO.Structures;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnectionPipeEditor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionCFCircle))]
    public partial class FoundationConnectionPipeEditor : UserControl,IEditorControl
    {
        ConnectionCFCircle[] connecions;
        public FoundationConnectionPipeEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each editor gets its part of every selected pipe column base: base and concrete
        /// plates, shear key, anchors and the column to base plate weld.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionCFCircle>().ToArray();
            // A selection without any ConnectionCFCircle leaves every nested editor unchanged.
            if (connecions.Length == 0)
                return;
            editor_baseplate.SetData(connecions.Select(c => c.BasePlate).Where(p => p != null).ToArray(), objects);
            editor_concreteplate.SetData(connecions.Select(c => c.concrete).Where(p => p != null).ToArray());
            // The shear keys are found by type among all elements of each connection, so a base
            // without one adds nothing and the editor may get an empty array.
            editor_shearframe.SetData(connecions.SelectMany(c => c.GetAllElements().OfType<FoundationShearFrame>()).ToArray());
            // The anchors are collected once and shared by the three anchor editors, each of which
            // also gets the full selection.
            var anchors = connecions.Select(c => c.Anchor).Where(p => p != null).ToArray();
            editor_anchorsize.SetData(anchors, objects);
            editor_anchorshape.SetData(anchors, objects);
            editor_anchorpattern.SetData(anchors, objects);
            // A weld qualifies if either of its parts is a PartPlateColumnBaseRadial; for example,
            // a weld between two parts of other types is left out.
            editor_weld_kolonendplate.SetData(connecions.SelectMany(c => c.Welds).OfType<Weld>().Where(w => w.MainPart is PartPlateColumnBaseRadial || w.WeldedPart is PartPlateColumnBaseRadial).ToArray());
        }

        /// <summary>
        /// Panel title taken from the localized string table.
        /// </summary>
        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnectionPipeEditor_Name;
    }



 
}
