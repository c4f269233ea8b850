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
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Editor.Connections.BeamSplices
{
    /// <summary>
    /// Interaction logic for BeamSplicePipeConnectionEditor.xaml
    /// </summary>
    [EditorType(new System.Type[] { typeof(BeamBeamSpliceEndPlateBoltPipe) })]
    public partial class BeamSplicePipeConnectionEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        public BeamSplicePipeConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pipe splices in the selection are taken and other objects are ignored; each nested
        /// editor gets those parts of every selected splice.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            AccordionControl ac = explorer;
            ZENTEZOUtil.ClearContent(ref ac);
            AccordionItem item;

            var conns = objects.OfType<BeamBeamSpliceEndPlateBoltPipe>().ToArray();
            ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, conns);
            if (conns.Length == 0) return;

            this.editor_radialendplate.SetData(conns.SelectMany(c => new[] { c.EndPlate1, c.EndPlate2 }).Where(p => p != null).ToArray(), objects);

            var bolts = conns.SelectMany(c => c.Bolts).OfType<BoltRadial>().ToArray();
            this.editor_boltpattern.SetData(bolts, objects);
            this.editor_boltproperty.SetData(bolts, objects);
            // The weld of each beam's end plate: the first editor the first end plate's, the
            // second the second's.
            this.editor_weldbeamplate.SetData(conns.SelectMany(c => c.Welds.OfType<Weld>().Where(w => w.MainPart == c.EndPlate1 || w.WeldedPart == c.EndPlate1)).ToArray());
            this.editor_weldbeamplate2.SetData(conns.SelectMany(c => c.Welds.OfType<Weld>().Where(w => w.MainPart == c.EndPlate2 || w.WeldedPart == c.EndPlate2)).ToArray());
        }

        public string Header => "Beam Splice (Pipe) Shear_Plate";
    }
}
