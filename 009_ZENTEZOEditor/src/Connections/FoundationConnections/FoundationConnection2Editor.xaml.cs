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
    /// Interaction logic for FoundationConnection2Editor.xaml
    /// </summary>
    [EditorType(typeof(ConnectionCF2))]
    public partial class FoundationConnection2Editor : UserControl, IEditorControl
    {

        ConnectionCF2[] connecions;
        public FoundationConnection2Editor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Same order as FoundationConnection1Editor: store the array, initialize each connection,
        /// register the anchor pattern callbacks, then fill the editors in a second pass.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            foreach (var obj in objects)
            {
                if (obj is ConnectionCF2[] connArray)
                {
                    connecions = connArray;
                    connArray.ToList().ForEach((asda) => asda.Initialize());
                    // The callbacks read the connecions field when fired, not connArray, so they
                    // follow the array from the most recent call. Options 1 and 2 clear Radial;
                    // options 3 and 4 set it.
                    editor_anchorpattern.CallBackOption((a, d) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption2((a, d) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption3((a, d) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption4((a, d) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                }
            }

            foreach (var obj in objects)
            {
                if (obj is ConnectionCF2[] connArray)
                {
                    editor_baseplate.SetData(connArray.Select((cf) => cf.EndPlate).ToArray());
                    editor_concreteplate.SetData(connArray.Select((cf) => cf.BaseConcretePlate).ToArray());
                    editor_shearframe.SetData(connArray.Select((cf) => cf.FoundationShear).ToArray());
                    // One zero per connection, matching the length of the other arrays.
                    editor_cuthole.SetData(connArray.Select((cf) => 0).ToArray());
                    // Both gusset panels take the whole connections and pick their own stiffeners
                    // from them.
                    editor_gussets_main.SetData(connArray);
                    editor_gussets_short.SetData(connArray);
                    editor_anchorsize.SetData(connArray.Select((cf) => cf.AnchorSize).ToArray());
                    editor_anchorpattern.SetData(connArray.Select((cf) => cf.PatternBolt).ToArray());
                    editor_anchorshape.SetData(connArray.Select((cf) => cf.AnchorShape).ToArray());
                }
            }

        }

        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnection2Editor_Name;
    }



 
}
