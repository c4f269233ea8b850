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
    /// Interaction logic for BeamColumnHaunchEditor.xaml
    /// </summary>
    public partial class BeamColumnHaunchEditor : UserControl,IEditorControl
    {
       
        public BeamColumnHaunchEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Accepts ConnectionHC2 and ConnectionHC3 arrays; other objects fall through the switch
        /// untouched. All matching arrays are initialized before any editor gets data.
        /// </summary>
        public void SetSource(params object[] objects)
        {

            foreach (var obj in objects)
            {
                switch (obj)
                {
                    case ConnectionHC2[] connArray:
                        foreach (var conn in connArray)
                        {
                            conn.Initialize();
                        }
                        break;
                    case ConnectionHC3[] connArray:
                        foreach (var conn in connArray)
                        {
                            conn.Initialize();
                        }
                        break;
                }
            }

            foreach (var obj in objects)
            {
                switch (obj)
                {
                    // For HC2 the gusset editor receives nothing in this call; only HC3 carries a
                    // Gusset.
                    case ConnectionHC2[] connArray:
                        editor_endplate.SetData(connArray.Select((sk) => sk.EndPlate).ToArray());
                        editor_hounchsize.SetData(connArray.Select((sk) => sk.HaunchSize).ToArray());
                        // Stiffener_1 goes to the bottom panel, Stiffener_2 to the middle and
                        // Stiffener_3 to the top, and each array keeps connection order.
                        editor_stiffener_bottom.SetData(connArray.Select((sk) => sk.Stiffener_1).ToArray());
                        editor_stiffener_mid.SetData(connArray.Select((sk) => sk.Stiffener_2).ToArray());
                        editor_stiffener_top.SetData(connArray.Select((sk) => sk.Stiffener_3).ToArray());
                        editor_stiffener_beam.SetData(connArray.Select((sk) => sk.ColumnStiffener).ToArray());
                        editor_webplate_size.SetData(connArray.Select((sk) => sk.WebPlate).ToArray());
                        bolt_property_editor.SetData(connArray);
                        bolt_editor.SetData(connArray);

                        break;
                    // Same mapping as HC2 plus the gusset. If both an HC2 and an HC3 array are
                    // passed, the one later in objects overwrites the shared editors.
                    case ConnectionHC3[] connArray:
                        editor_endplate.SetData(connArray.Select((sk) => sk.EndPlate).ToArray());
                        editor_hounchsize.SetData(connArray.Select((sk) => sk.HaunchSize).ToArray());
                        editor_stiffener_bottom.SetData(connArray.Select((sk) => sk.Stiffener_1).ToArray());
                        editor_stiffener_mid.SetData(connArray.Select((sk) => sk.Stiffener_2).ToArray());
                        editor_stiffener_top.SetData(connArray.Select((sk) => sk.Stiffener_3).ToArray());
                        editor_stiffener_beam.SetData(connArray.Select((sk) => sk.ColumnStiffener).ToArray());
                        editor_webplate_size.SetData(connArray.Select((sk) => sk.WebPlate).ToArray());
                        editor_gusset.SetData(connArray.Select((sk) => sk.Gusset).ToArray());
                        bolt_property_editor.SetData(connArray);
                        bolt_editor.SetData(connArray);

                        break;
                }
            }

        }
        public string Header => MultilanguageEditor.editor_languagestring.BeamColumnConnection_HaunchCornerWeldedEditor_Name;
    }
}
