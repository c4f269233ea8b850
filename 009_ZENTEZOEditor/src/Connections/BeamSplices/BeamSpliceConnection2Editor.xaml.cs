using ZENTEZO.Structures.Connections.BeamBeam;
using System;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.BeamSplices;
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Welds;


namespace ZENTEZO.Editor.Connections.BeamSplices
{
    /// <summary>
    /// Interaction logic for BeamSpliceConnection2Editor.xaml
    /// </summary>
    [EditorType(new Type[] { typeof(BeamSplice2) })]
    public partial class BeamSpliceConnection2Editor : System.Windows.Controls.UserControl, IEditorControl
    {
        BeamSplice2[] connecions;
        public BeamSpliceConnection2Editor()
        {
            InitializeComponent();
        }

        // Same flow as the Splice-1 editor, but only the web and flange plates are edited here.
        public void SetSource(params object[] objects)
        {

            AccordionControl ac = explorer;
            ZENTEZOUtil.ClearContent(ref ac);

            connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(BeamSplice2)).Cast<BeamSplice2>().ToArray();

            object[] parentobjects = objects.Where(param => param is BaseBeam).ToArray();


            object[] sections = parentobjects.Cast<BaseBeam>().Select(param => param?.SectionAdr).Where(param => param != null).ToArray();

            // The plate editors are filled only when at least one selected beam has a section;
            // otherwise they get nothing from this call.
            if (sections.Length > 0)
            {

                // Both arrays follow the order of connecions, one plate property per selected
                // splice.
                this.splide_web_editor.SetData(connecions.Cast<BaseFrameElement>().Select(param => param.WebPropertyAdress).ToArray());
                this.splice_flange_editor.SetData(connecions.Cast<BaseFrameElement>().Select(param => param.FlangePropertyAdress).ToArray());
            }

          
        }

        public string Header => "Beam Splice-2 Connection";
    }
}
