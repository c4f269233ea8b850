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
        ColumnSplice1[] connecions;
        public ColumnSpliceConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Acts only when the first argument is a ColumnSplice1 array; anything else, null or empty
        /// leaves the child editors and the stored selection as they were.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            if (objects?.Length > 0 && objects[0] is ColumnSplice1[] columnsplices)
            {
                connecions = columnsplices;
                // Every array below is built in selection order, so position i refers to the same
                // splice in each child editor.
                var connectors = from x in columnsplices select x.Bolts;
                flange_bolt_editor.SetData(from x in columnsplices select x.FlangeSplicePlate,connectors.ToArray());
                web_bolt_editor.SetData(from x in columnsplices select x.WebSplicePlate, connectors.ToArray());
                splice_flange_editor.SetData(    from x in columnsplices select x.FlangeSplicePlate);
                flange_bolt_property_editor.SetData(connectors.ToArray());
                web_bolt_property_editor.SetData((from x in columnsplices select x.WebSplicePlate.BoltsConnector).ToArray());
                splide_web_editor.SetData(from x in columnsplices select x.WebSplicePlate);

            }

        }

        public string Header => "تنظیمات نصب پیچ های پرشی اتصال";

       
    }
}
