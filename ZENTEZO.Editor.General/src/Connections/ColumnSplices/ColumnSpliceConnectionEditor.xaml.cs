/*
 * Edits one or more ColumnSplice1 connections by pulling their plates and bolts out of the
 * selection. SetSource clears the accordion and lists the found splices under a Connections item.
 * It then flattens the flange bolts, web bolts and plates of all splices into flat arrays and
 * hands each array to its nested editor.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.Connections;
using ZENTEZO.Editor.Connections.Bolts;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ColumnSplices;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace ZENTEZO.Editor.Connections.ColumnSplices
{
    /// <summary>
    /// Interaction logic for ColumnSpliceConnectionEditor.xaml
    /// </summary>
    [EditorType(typeof(ColumnSplice1))]
    public partial class ColumnSpliceConnectionEditor : UserControl,IEditorControl
    {
        /// <summary>
        /// Splices found in the most recent SetSource call.
        /// </summary>
        ColumnSplice1[] connecions;
        public ColumnSpliceConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each nested editor gets those plates and bolts of every selected column splice: the top
        /// and bottom plates (and bolts) lie on the flanges, the right and left ones on the web.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            // Old content is cleared before the new selection is added, so items from a previous
            // selection do not remain in the accordion.
            AccordionControl ac = explorer;
            ZENTEZOUtil.ClearContent(ref ac);
            AccordionItem item;

            connecions = ZENTEZOUtil.GetAllObjects(objects, typeof(ColumnSplice1)).Cast<ColumnSplice1>().ToArray();
            ZENTEZOUtil.AddContentToExplorer(ref ac, "Connections", out item, connecions);
            // When the selection holds no splice, the nested editors are not called and keep their
            // previous data.
            if (connecions.Length == 0) return;

            // Each splice contributes up to four flange bolts and two web bolts, with nulls
            // dropped. For example, two complete splices, one of them lacking BoltWeb2, give 8
            // flange bolts and 3 web bolts.
            var flangebolts = connecions.SelectMany(c => new[] { c.BoltTop1, c.BoltTop2, c.BoltBottom1, c.BoltBottom2 }).Where(b => b != null).ToArray();
            var webbolts = connecions.SelectMany(c => new[] { c.BoltWeb1, c.BoltWeb2 }).Where(b => b != null).ToArray();
            flange_bolt_editor.SetData(flangebolts);
            web_bolt_editor.SetData(webbolts);
            // The property editors also receive the splices as their parent objects.
            flange_bolt_property_editor.SetData(flangebolts, connecions);
            web_bolt_property_editor.SetData(webbolts, connecions);
            splice_flange_editor.SetData(connecions.SelectMany(c => new[] { c.PlateTop, c.PlateBottom }).Where(p => p != null).ToArray());
            splide_web_editor.SetData(connecions.SelectMany(c => new[] { c.PlateRight, c.PlateLeft }).Where(p => p != null).ToArray());
        }

        public string Header => "تنظیمات نصب پیچ های پرشی اتصال";

       
    }
}
