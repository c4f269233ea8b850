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
        /// Stores the array in connecions and initializes each connection before registering the
        /// anchor pattern callbacks. Those callbacks read the field when they fire, so they follow
        /// the latest call.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            foreach (var obj in objects)
            {
                if (obj is ConnectionCFCircle[] connArray)
                {
                    (connecions = connArray).ToList().ForEach((asda) => asda.Initialize());
                    // Options 1 and 2 set SimpleBolt.Radial to false on every stored connection,
                    // and options 3 and 4 set it to true. Each then requests a redraw.
                    editor_anchorpattern.CallBackOption((ops, xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption2((ops, xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption3((ops, xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption4((ops, xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
                        EditorServises.RequestRedraw(this, connecions);
                    });


                }
            }

            foreach (var obj in objects)
            {
                if(obj is ConnectionCFCircle[] connArray)
                {
                    editor_baseplate.SetData(connArray.Select((cf) => cf.EndPlate).ToArray());
                    editor_concreteplate.SetData(connArray.Select((cf) => cf.BaseConcretePlate).ToArray());
                    // The shear key editor is fed from TopShearAircraft, not from FoundationShear
                    // as in the rectangular base plate editors.
                    editor_shearframe.SetData(connArray.Select((cf) => cf.TopShearAircraft).ToArray());
                    editor_anchorsize.SetData(connArray.Select((cf) => cf.AnchorSize).ToArray());
                    editor_anchorpattern.SetData(connArray.Select((cf) => cf.PatternBolt).ToArray());
                    editor_anchorshape.SetData(connArray.Select((cf) => cf.AnchorShape).ToArray());
                    // Only the column to base plate weld is editable in this panel.
                    editor_weld_kolonendplate.SetData(connArray.Select((cf) => cf.WeldKolonBase).ToArray());
                }
            }
         
        }
        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnectionPipeEditor_Name;
    }



 
}
