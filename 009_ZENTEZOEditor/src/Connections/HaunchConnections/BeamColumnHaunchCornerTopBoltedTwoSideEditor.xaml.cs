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
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Anchors;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Welds;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnHaunchCornerTopBoltedTwoSideEditor.xaml
    /// </summary>
    public partial class BeamColumnHaunchCornerTopBoltedTwoSideEditor : UserControl,IEditorControl
    {
       
        public BeamColumnHaunchCornerTopBoltedTwoSideEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs Initialize on every connection in every ConnectionHC6 array before any editor is
        /// filled, so the part selectors below read the state after Initialize. Objects of other
        /// types are ignored.
        /// </summary>
        public void SetSource(params object[] objects)
        {

            foreach (var obj in objects)
            {
                if (obj is ConnectionHC6[] connArray)
                {
                    foreach (var conn in connArray)
                    {
                        conn.Initialize();
                    }
                }
            }

            foreach (var obj in objects)
            {
                // Each part array is parallel to connArray: index i holds the part of connection
                // i. With several HC6 arrays the last one wins, because each pass overwrites the
                // editors.
                if (obj is ConnectionHC6[] connArray)
                {
                    editor_endplate.SetData(connArray.Select((sk) => sk.EndPlate).ToArray());
                    editor_hounchsize.SetData(connArray.Select((sk) => sk.HaunchSize).ToArray());
                    editor_stiffener_bottom.SetData(connArray.Select((sk) => sk.Stiffener_1).ToArray());
                    editor_stiffener_mid.SetData(connArray.Select((sk) => sk.Stiffener_2).ToArray());
                    editor_stiffener_beam.SetData(connArray.Select((sk) => sk.ColumnStiffener).ToArray());
                    editor_webplate_size.SetData(connArray.Select((sk) => sk.WebPlate).ToArray());
                    // The bolt editors take the whole connections rather than one part.
                    bolt_property_editor.SetData(connArray);
                    bolt_editor.SetData(connArray);

                }
            }

        }
        public string Header => MultilanguageEditor.editor_languagestring.BeamColumnConnection_HaunchCornerTopBoltedTwoSideEditor_Name;
    }
}
