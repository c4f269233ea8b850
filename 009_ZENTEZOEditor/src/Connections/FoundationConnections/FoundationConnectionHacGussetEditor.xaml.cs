using System;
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
    /// Interaction logic for FoundationConnectionHacGussetEditor.xaml
    /// </summary>
   
    public partial class FoundationConnectionHacGussetEditor : UserControl,IEditorControl
    {
        
        public FoundationConnectionHacGussetEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
           

            // Initialize runs on every connection before the anchor pattern callbacks are
            // registered and before any editor is filled.
            foreach (var obj in objects)
            {
                if(obj is ConnectionCFHacGusset[] connArray)
                {
                    connArray.ToList().ForEach((asda)=>asda.Initialize());
					// These lambdas capture the local connArray, so each set of callbacks acts on
					// the array it was registered with. Options 1 and 2 clear SimpleBolt.Radial,
					// options 3 and 4 set it, and each then requests a redraw.
					editor_anchorpattern.CallBackOption((ops, xcv) =>
					{
						connArray.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
						EditorServises.RequestRedraw(this, connArray);
					});
					editor_anchorpattern.CallBackOption2((ops, xcv) =>
					{
						connArray.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = false);
						EditorServises.RequestRedraw(this, connArray);
					});
					editor_anchorpattern.CallBackOption3((ops, xcv) =>
					{
						connArray.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
						EditorServises.RequestRedraw(this, connArray);
					});
					editor_anchorpattern.CallBackOption4((ops, xcv) =>
					{
						connArray.ToList().ForEach((c) => c.Base.SimpleBolt.Radial = true);
						EditorServises.RequestRedraw(this, connArray);
					});
				}
			}

            foreach (var obj in objects)
            {
                if(obj is ConnectionCFHacGusset[] connArray)
                {
                    editor_baseplate.SetData(connArray.Select((cf) => cf.EndPlate).ToArray());
                    editor_concreteplate.SetData(connArray.Select((cf) => cf.BaseConcretePlate).ToArray());
                    editor_gusset.SetData(connArray.Select((cf) => cf.Gusset).ToArray());
                    // Reads Gusset.Split from each connection, so every Gusset must be non-null by
                    // this point.
                    editor_gussetsplit.SetData(connArray.Select((x)=>x.Gusset.Split).ToArray());
                    editor_anchorsize.SetData(connArray.Select((cf) => cf.AnchorSize).ToArray());
                    editor_anchorpattern.SetData(connArray.Select((cf) => cf.PatternBolt).ToArray());
                    editor_anchorshape.SetData(connArray.Select((cf) => cf.AnchorShape).ToArray());
                    // There are three separate welds: column to base plate, base plate to gusset,
                    // and gusset to column.
                    editor_weld_kolonendplate.SetData(connArray.Select((cf) => cf.WeldKolonBase).ToArray());
                    editor_weld_guseendplate.SetData(connArray.Select((cf) => cf.WeldBaseGusse).ToArray());
                    editor_weld_gusecolumn.SetData(connArray.Select((cf) => cf.WeldGusseColumn).ToArray());
                }
            }
         
        }

        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnectionHacGussetEditor_Name;
    }



 
}
