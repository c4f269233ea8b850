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
            AccordionItem item;

            connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(BeamSplice2)).Cast<BeamSplice2>().ToArray();
            ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, connecions);
            if (connecions.Length == 0) return;

            // Both arrays follow the order of connecions: the right and left plates of each
            // splice lie on the web, the top and bottom ones on the flanges.
            this.splide_web_editor.SetData(connecions.SelectMany(c => new[] { c.PlateRight, c.PlateLeft }).Where(p => p != null).ToArray());
            this.splice_flange_editor.SetData(connecions.SelectMany(c => new[] { c.PlateTop, c.PlateBottom }).Where(p => p != null).ToArray());
        }

        public string Header => "Beam Splice-2 Connection";
    }
}
