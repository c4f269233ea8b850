using ZENTEZO.Structures.Connections.BeamBeam;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.BeamSplices;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Welds;
using ZENTEZO.Editor.Properties;

namespace ZENTEZO.Editor.Connections.BeamSplices
{
    /// <summary>
    /// Interaction logic for BeamSplicePipeGussetConnectionEditor.xaml
    /// </summary>
    public partial class BeamSplicePipeGussetConnectionEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        public BeamSplicePipeGussetConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the pipe splice parts plus the gussets, and every array below holds one entry per
        /// selected splice, in selection order.
        /// </summary>
        public void SetSource(params object[] objects)
        {

            // Reset before and after filling, so the id is null when this method returns.
            ParameterEditorsHelper.CurrentConnectionId = null;
            var conns = objects.Where(param => param is BaseConnectionBeamSplice).Cast<BaseConnectionBeamSplice>().ToArray();

            // Each Cast throws if a selected splice does not implement that interface or derive
            // from that base class.
            this.editor_radialendplate.SetData(conns.Cast<IRadial>().Select(param => param.TopLeftPropertyAdress).ToArray());

            this.editor_boltpattern.SetData(conns.Cast<IVisiblePropertyAndBolts>().Select(param => param.BoltPropertyAdr).ToArray());
            this.editor_boltproperty.SetData(conns.Cast<IBoltElementMany>().Select(param => param.BoltPropertyAdr).ToArray());
            this.editor_weldbeamplate.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.BeamPlateWeldPropertyAdr).ToArray());
            this.editor_weldbeamplate2.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.Beam2PlateWeldPropertyAdr).ToArray());


            // Every weld gets its own editor, and the properties named with 2 go to the editors
            // whose names end in 2.
            this.editor_weldgussetbeam.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.GussetBeamWeldPropertyAdr).ToArray());
            this.editor_weldgussetbeam2.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.GussetBeam2WeldPropertyAdr).ToArray());
            this.editor_weldgussetendplate.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.GussetEndplateWeldPropertyAdr).ToArray());
            this.editor_weldgussetendplate2.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.Gusset2EndplateWeldPropertyAdr).ToArray());

            // Both gusset editors are filled whatever IsGussetDouble holds; that flag goes to the
            // split editor.
            this.editor_gusset1.SetData(conns.Cast<IGussetRectangleGroup>().Select(param => param.Gusset1AsRectangle).ToArray());
            this.editor_gusset2.SetData(conns.Cast<IGussetRectangleGroup>().Select(param => param.Gusset2AsRectangle).ToArray());

            this.editor_gussetsplit.SetData(conns.Cast<IGussetRectangleGroup>().Select(param => param.IsGussetDouble).ToArray());

             ParameterEditorsHelper.CurrentConnectionId = null;

        }

        /// <summary>
        /// Null header, unlike the other connection panels.
        /// </summary>
        public string Header => null;
    }
}
