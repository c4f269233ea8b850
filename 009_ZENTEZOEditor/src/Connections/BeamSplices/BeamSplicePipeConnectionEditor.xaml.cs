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

namespace ZENTEZO.Editor.Connections.BeamSplices
{
    /// <summary>
    /// Interaction logic for BeamSplicePipeConnectionEditor.xaml
    /// </summary>
    public partial class BeamSplicePipeConnectionEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        public BeamSplicePipeConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any beam splice in the selection is taken and other objects are ignored. Each Cast below
        /// throws if a splice lacks that interface or base class.
        /// </summary>
        public void SetSource(params object[] objects)
        {

            // The id is reset both before and after the nested editors are filled, so it is null
            // when this method returns.
            ParameterEditorsHelper.CurrentConnectionId = null;
            var conns = objects.Where(param => param is BaseConnectionBeamSplice).Cast<BaseConnectionBeamSplice>().ToArray();
            this.editor_boltpattern.SetData(conns.Cast<IVisiblePropertyAndBolts>().Select(param => param.BoltPropertyAdr).ToArray());

            this.editor_radialendplate.SetData(conns.Cast<IRadial>().Select(param => param.TopLeftPropertyAdress).ToArray());

            // The explorer is emptied and gets no entries for pipe splices.
            AccordionControl ac = explorer;
            ZENTEZOUtil.ClearContent(ref ac);

            this.editor_boltpattern.SetData(conns.Cast<IVisiblePropertyAndBolts>().Select(param => param.BoltPropertyAdr).ToArray());
            this.editor_boltproperty.SetData(conns.Cast<IBoltElementMany>().Select(param => param.BoltPropertyAdr).ToArray());
            this.editor_weldbeamplate.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.BeamPlateWeldPropertyAdr).ToArray());
            this.editor_weldbeamplate2.SetData(conns.Cast<BaseWeldElementMany>().Select(param => param.Beam2PlateWeldPropertyAdr).ToArray());

             ParameterEditorsHelper.CurrentConnectionId = null;

            // Header is a fixed non-null string, so this always leaves the explorer disabled.
            ac.IsEnabled = this.Header == null;

        }

        public string Header => "Beam Splice (Pipe) Shear_Plate";
    }
}
