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
        /// The array is stored in connecions before the callbacks are registered. The callbacks
        /// read that field when they fire, so they act on the array from the latest call.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            foreach (var obj in objects)
            {
                if (obj is ConnectionCF1[] connArray)
                {
                    (connecions = connArray).ToList().ForEach((asda) => asda.Initialize());
                    // Options 1 and 2 set SimpleBolt.Radial to false on every connection, and
                    // options 3 and 4 set it to true. Each then asks for a redraw.
                    editor_anchorpattern.CallBackOption((ops,xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption2((ops,xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption3((ops,xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
                        EditorServises.RequestRedraw(this, connecions);
                    });
                    editor_anchorpattern.CallBackOption4((ops,xcv) =>
                    {
                        connecions.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
                        EditorServises.RequestRedraw(this, connecions);
                    });


				}
			}

            // Editors are filled only after every connection has been initialized in the first
            // pass.
            foreach (var obj in objects)
            {
                if(obj is ConnectionCF1[] connArray)
                {
                    editor_baseplate.SetData(connArray.Select((cf) => cf.EndPlate).ToArray());
                    editor_concreteplate.SetData(connArray.Select((cf) => cf.BaseConcretePlate).ToArray());
                    editor_shearframe.SetData(connArray.Select((cf) => cf.FoundationShear).ToArray());
                    // The hole editor gets one zero per connection, which keeps its array the same
                    // length as the others.
                    editor_cuthole.SetData(connArray.Select((cf) => 0).ToArray());
                    editor_anchorsize.SetData(connArray.Select((cf) => cf.AnchorSize).ToArray());
                    editor_anchorpattern.SetData(connArray.Select((cf) => cf.PatternBolt).ToArray());
                    editor_anchorshape.SetData(connArray.Select((cf) => cf.AnchorShape).ToArray());
                }
            }
         
        }
        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnection1Editor_Name;
        
    }
}
