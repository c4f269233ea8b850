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
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;

namespace ZENTEZO.Editor.Connections.BeamSplices
{
    /// <summary>
    /// Interaction logic for BeamSplicePipeGussetConnectionEditor.xaml
    /// </summary>
    [EditorType(new System.Type[] { typeof(BeamBeamSpliceEndPlateBoltPipeGusset) })]
    public partial class BeamSplicePipeGussetConnectionEditor : System.Windows.Controls.UserControl, IEditorControl
    {
        public BeamSplicePipeGussetConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the pipe splice parts plus the gussets; every array below holds the parts of
        /// each selected splice, in selection order.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            AccordionControl ac = explorer;
            ZENTEZOUtil.ClearContent(ref ac);
            AccordionItem item;

            var conns = objects.OfType<BeamBeamSpliceEndPlateBoltPipeGusset>().ToArray();
            ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, conns);
            if (conns.Length == 0) return;

            this.editor_radialendplate.SetData(conns.SelectMany(c => new[] { c.EndPlate1, c.EndPlate2 }).Where(p => p != null).ToArray(), objects);

            var bolts = conns.SelectMany(c => c.Bolts).OfType<BoltRadial>().ToArray();
            this.editor_boltpattern.SetData(bolts, objects);
            this.editor_boltproperty.SetData(bolts, objects);

            // Each weld editor gets the welds between two parts of each splice: a beam or an end
            // plate with its end plate or gusset (EndPlate1 closes Beam2, EndPlate2 Beam1); the
            // editors named with 2 take the second end plate and the second gusset.
            this.editor_weldbeamplate.SetData(WeldsBetween(conns, c => c.EndPlate1, c => c.Beam2));
            this.editor_weldbeamplate2.SetData(WeldsBetween(conns, c => c.EndPlate2, c => c.Beam1));
            this.editor_weldgussetbeam.SetData(WeldsBetween(conns, c => Gusset(c, 0), c => c.Beam1));
            this.editor_weldgussetbeam2.SetData(WeldsBetween(conns, c => Gusset(c, 1), c => c.Beam2));
            this.editor_weldgussetendplate.SetData(WeldsBetween(conns, c => Gusset(c, 0), c => c.EndPlate1));
            this.editor_weldgussetendplate2.SetData(WeldsBetween(conns, c => Gusset(c, 1), c => c.EndPlate2));

            this.editor_gusset1.SetData(conns.Select(c => Gusset(c, 0)).OfType<PartGussetRectangle>().ToArray(), objects);
            this.editor_gusset2.SetData(conns.Select(c => Gusset(c, 1)).OfType<PartGussetRectangle>().ToArray(), objects);

            this.editor_gussetsplit.SetSource(conns.Select(c => c.GussetSplit), objects);
        }

        /// <summary>
        /// The i-th gusset welded to the splice's pipe, or null.
        /// </summary>
        static ConnectionElement Gusset(BeamBeamSpliceEndPlateBoltPipeGusset c, int i)
        {
            var gussets = c.SpliceGussetPart?.Parts.Where(p => p is BraceGusset || p is PartGussetRectangle).ToArray();
            return gussets != null && gussets.Length > i ? gussets[i] : null;
        }

        static Weld[] WeldsBetween(BeamBeamSpliceEndPlateBoltPipeGusset[] conns, System.Func<BeamBeamSpliceEndPlateBoltPipeGusset, object> part1, System.Func<BeamBeamSpliceEndPlateBoltPipeGusset, object> part2)
        {
            return conns.SelectMany(c =>
            {
                object a = part1(c), b = part2(c);
                return c.Welds.OfType<Weld>().Where(w => a != null && b != null && ((w.MainPart == a && w.WeldedPart == b) || (w.MainPart == b && w.WeldedPart == a)));
            }).ToArray();
        }

        public string Header => null;
    }
}
