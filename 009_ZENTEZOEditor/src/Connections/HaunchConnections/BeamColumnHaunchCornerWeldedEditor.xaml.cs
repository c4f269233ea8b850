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
using ZENTEZO.Structures.Connections.HaunchConnections;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Anchors;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Welds;

namespace ZENTEZO.Editor.Connections.HaunchConnections
{
    /// <summary>
    /// Interaction logic for BeamColumnHaunchCornerWeldedEditor.xaml
    /// </summary>
    public partial class BeamColumnHaunchCornerWeldedEditor : UserControl,IEditorControl
    {
       
        public BeamColumnHaunchCornerWeldedEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same two-pass order as the other haunch editors: every ConnectionHC5 is initialized
        /// first, then the editors get their parts. Non-HC5 objects are skipped.
        /// </summary>
        public void SetSource(params object[] objects)
        {

            foreach (var obj in objects)
            {
                if (obj is ConnectionHC5[] connArray)
                {
                    foreach (var conn in connArray)
                    {
                        conn.Initialize();
                    }
                }
            }

            foreach (var obj in objects)
            {
                if (obj is ConnectionHC5[] connArray)
                {
                    // The top plate editor gets the whole connections, not a part.
                    editor_topplate.SetData(connArray);
                    editor_hounchsize.SetData(connArray.Select((sk) => sk.HaunchSize).ToArray());
                    // Numbered stiffeners map by position: Stiffener_1 to the bottom panel,
                    // Stiffener_2 to the middle and Stiffener_3 to the top. Swapping two of these
                    // lines swaps which panel edits which stiffener.
                    editor_stiffener_bottom.SetData(connArray.Select((sk) => sk.Stiffener_1).ToArray());
                    editor_stiffener_mid.SetData(connArray.Select((sk) => sk.Stiffener_2).ToArray());
                    editor_stiffener_top.SetData(connArray.Select((sk) => sk.Stiffener_3).ToArray());
                    editor_stiffener_beam.SetData(connArray.Select((sk) => sk.ColumnStiffener).ToArray());
                    editor_webplate_size.SetData(connArray.Select((sk) => sk.WebPlate).ToArray());
                }
            }

        }
        public string Header => MultilanguageEditor.editor_languagestring.BeamColumnConnection_HaunchCornerWeldedEditor_Name;
    }
}
