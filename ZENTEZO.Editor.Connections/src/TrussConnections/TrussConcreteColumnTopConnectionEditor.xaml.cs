using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.Connectors;
using System.Linq;

namespace ZENTEZO.Editor.Connections.TrussConnections
{
    /// <summary>
    /// TrussConcreteColumnTopConnectionEditor.xaml の相互作用ロジック
    /// </summary>
    [EditorType(typeof(TrussConcreteColumnTopConnection))]
    public partial class TrussConcreteColumnTopConnectionEditor : UserControl, IEditorControl
    {
        MultiValueProperty Property;

        public TrussConcreteColumnTopConnectionEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each editor gets that part of every selected connection: the column top plate (and the
        /// distance between the two plates), the brace gusset and the anchors.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var cons = objects.OfType<TrussConcreteColumnTopConnection>().ToArray();
            if (cons.Length == 0)
                return;
            editor_plate.SetData(cons.Select(c => c.ColumnTopPlate).Where(p => p != null).ToArray());
            textbox_twoplatedistance.SetBinding(TextBox.TextProperty, this.GetPropertyValue<TrussConcreteColumnTopConnection, float>(cons, c => c.TwoPlateOfset).ToBinding());
            editor_platebrace.SetData(cons.Select(c => c.BracePlate).Where(p => p != null).ToArray());
            var anchors = cons.Select(c => c.Anchor).Where(a => a != null).ToArray();
            editor_anchorsize.SetData(anchors, objects);
            editor_anchorshape.SetData(anchors, objects);
            editor_anchorpattern.SetData(anchors.Cast<ILinearBoltAnchor>().ToArray());
        }

        /// <summary>
        /// The property whose objects the editor shows: setting it edits the connections among
        /// its parent objects.
        /// </summary>
        public MultiValueProperty Anchor
        {
            get => Property;

            set
            {
                Property = value;
                SetSource(value?.ParentObject ?? new object[0]);
            }
        }

        public string Header => Properties.Resources.Header_Truss_stc_ColumnTop;
    }
}
