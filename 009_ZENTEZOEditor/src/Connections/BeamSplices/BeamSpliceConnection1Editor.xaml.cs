using ZENTEZO.Structures.Connections.BeamBeam;
using System;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.BeamSplices;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Welds;
using ZENTEZO.Editor.Connections.Parts;

namespace ZENTEZO.Editor.Connections.BeamSplices
{
    /// <summary>
    /// Interaction logic for BeamSpliceConnection1Editor.xaml
    /// </summary>
    [EditorType(new Type[] { typeof(BeamSplice1) })]
    public partial class BeamSpliceConnection1Editor : System.Windows.Controls.UserControl, IEditorControl
    {
        BeamSplice1[] connecions;
        public BeamSpliceConnection1Editor()
        {
            InitializeComponent();
        }

        // Each nested editor gets one parameter object per selected splice, in selection order, so
        // a multi-selection is edited together.
        public void SetSource(params object[] objects)
        {

            AccordionControl ac = explorer;
            ZENTEZOUtil.ClearContent(ref ac);

            connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(BeamSplice1)).Cast<BeamSplice1>().ToArray();

            // Sections come only from the selected beams, never from the connections themselves,
            // and beams without a section are dropped.
            object[] parentobjects = objects.Where(param => param is BaseBeam).ToArray();


            object[] sections = parentobjects.Cast<BaseBeam>().Select(param => param?.SectionAdr).Where(param => param != null).ToArray();

            // With no selected beam that has a section, no nested editor is given data in this
            // call.
            if (sections.Length > 0)
            {
                this.web_bolt_editor.SetData(sections, connecions.Select(param => param.Web_BoltPerpendicular).ToArray());
                this.flange_bolt_editor.SetData(sections, connecions.Select(param => param.Flange_BoltPerpendicular).ToArray());

                this.web_bolt_property_editor.SetData(connecions.Cast<IBoltElementMany>().Select(param => param.Web_BoltPropertyAdr).ToArray());
                this.flange_bolt_property_editor.SetData(connecions.Cast<IBoltElementMany>().Select(param => param.Flange_BoltPropertyAdr).ToArray());

                // Cast throws if any selected splice does not derive from BaseFrameElement, and
                // the same holds for IBoltElementMany above.
                this.splide_web_editor.SetData(connecions.Cast<BaseFrameElement>().Select(param => param.TopLeftPropertyAdress).ToArray());
                this.splice_flange_editor.SetData(connecions.Cast<BaseFrameElement>().Select(param => param.TopRightPropertyAdress).ToArray());



            }

        }

        public string Header => "Beam Splice-1 Connection";
    }
}
