/*
 * Edits BeamSplice1 connections. SetSource clears the accordion explorer, keeps only the
 * BeamSplice1 objects from the selection, lists them, and stops if there are none. Otherwise it
 * collects the four flange bolts and two web bolts of every splice, skipping nulls, and passes
 * them to the bolt pattern and bolt property editors. It also passes the right and left web plates
 * and the top and bottom flange plates to the plate editors.
 */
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
        // Replaced on every SetSource call and empty after a selection without splices.
        BeamSplice1[] connecions;
        public BeamSpliceConnection1Editor()
        {
            InitializeComponent();
        }

        public void SetSource(params object[] objects)
        {

            AccordionControl ac = explorer;
            // The explorer is cleared first, so a selection without splices leaves it empty.
            ZENTEZOUtil.ClearContent(ref ac);
            AccordionItem item;

            connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(BeamSplice1)).Cast<BeamSplice1>().ToArray();
            ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, connecions);
            // Returning here leaves the nested editors holding whatever data they were given last.
            if (connecions.Length == 0) return;

            // The top and bottom plates lie on the flanges, the right and left ones on the web;
            // each nested editor edits those plates (and their bolts) of every selected splice.
            var flangebolts = connecions.SelectMany(c => new[] { c.BoltTop1, c.BoltTop2, c.BoltBottom1, c.BoltBottom2 }).Where(b => b != null).ToArray();
            // Order is splice by splice, Web1 before Web2. For example, two splices that each lack
            // BoltWeb2 give the array [s1.BoltWeb1, s2.BoltWeb1].
            var webbolts = connecions.SelectMany(c => new[] { c.BoltWeb1, c.BoltWeb2 }).Where(b => b != null).ToArray();
            this.web_bolt_editor.SetData(webbolts);
            this.flange_bolt_editor.SetData(flangebolts);

            // The property editors also receive the splices themselves as parent objects.
            this.web_bolt_property_editor.SetData(webbolts, connecions);
            this.flange_bolt_property_editor.SetData(flangebolts, connecions);

            this.splide_web_editor.SetData(connecions.SelectMany(c => new[] { c.PlateRight, c.PlateLeft }).Where(p => p != null).ToArray());
            this.splice_flange_editor.SetData(connecions.SelectMany(c => new[] { c.PlateTop, c.PlateBottom }).Where(p => p != null).ToArray());

        }

        // Fixed title used by the editor host.
        public string Header => "Beam Splice-1 Connection";
    }
}
