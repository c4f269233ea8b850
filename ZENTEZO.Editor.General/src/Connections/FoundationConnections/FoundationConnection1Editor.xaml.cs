/*
 * Editor panel registered for ConnectionCF1 column bases. SetSource keeps only the ConnectionCF1
 * objects from the selection. It hands each nested editor the matching part gathered from all of
 * them, with nulls dropped. The three anchor editors share one anchor array, and the size and
 * shape editors also receive the full selection.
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

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnection1Editor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionCF1))]
    public partial class FoundationConnection1Editor : UserControl,IEditorControl
    {
        ConnectionCF1[] connecions;
        public FoundationConnection1Editor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each editor gets its part of every selected column base: base plate, concrete plate,
        /// shear key, concrete hole and anchors.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            connecions = objects.OfType<ConnectionCF1>().ToArray();
            // If the selection holds no ConnectionCF1, the nested editors keep the data from the
            // previous call.
            if (connecions.Length == 0)
                return;
            editor_baseplate.SetData(connecions.Select(c => c.BasePlate).Where(p => p != null).ToArray());
            editor_concreteplate.SetData(connecions.Select(c => c.concrete).Where(p => p != null).ToArray());
            editor_shearframe.SetData(connecions.Select(c => c.ShearFrame).Where(p => p != null).ToArray());
            editor_cuthole.SetData(connecions.Select(c => c.Hole).Where(p => p != null).ToArray());
            // The anchors are collected once, so the size, shape and pattern editors all work on
            // the same array.
            var anchors = connecions.Select(c => c.Anchor).Where(p => p != null).ToArray();
            editor_anchorsize.SetData(anchors, objects);
            editor_anchorshape.SetData(anchors, objects);
            // The pattern editor takes only the anchors and not the selection, unlike the size and
            // shape editors above.
            editor_anchorpattern.SetData(anchors);
        }

        /// <summary>
        /// Panel title taken from the localized string table.
        /// </summary>
        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnection1Editor_Name;
        
    }
}
