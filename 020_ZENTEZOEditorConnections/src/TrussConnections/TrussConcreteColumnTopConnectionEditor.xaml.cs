using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Editor.Connections.Parts.Gussets;
using ZENTEZO.Geometries;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.Truses;
using ZENTEZO.Structures.Usermakros;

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
        /// SetSource ignores its arguments; the child editors are filled only when Anchor is set.
        /// </summary>
        public void SetSource(params object[] objects)
        {
        }

        public MultiValueProperty Anchor
        {
            get => Property;

            set
            {
                // Assign this first, because the lists below read it back through the Anchor
                // getter. The value must be non-null.
                Property = value;

                editor_platebrace.Source = Property.GetProperties("Fa", "MARK");
                editor_plate.Source = Property.GetProperties("Ft", "MARK");

                // Lists only connections whose Beam.Anchor is an Anchor. Since `is` is false for
                // null, connections without an anchor drop out.
                editor_anchorsize.Source = Anchor.GetSpecificParameterList((obj) =>
                    obj is TrussConcreteColumnTopConnection && ((TrussConcreteColumnTopConnection)obj).Beam.Anchor is ZENTEZO.Structures.Connections.Anchors.Anchor);
                // Shape and pattern use the same filter: connections whose anchor has
                // AnchorInformation. Objects of other types are skipped before the cast.
                editor_anchorshape.Source = Anchor.GetSpecificParameterList((obj) =>
                    obj is TrussConcreteColumnTopConnection && ((TrussConcreteColumnTopConnection)obj).Beam.Anchor.AnchorInformation != null);
                editor_anchorpattern.Source = Anchor.GetSpecificParameterList((obj) =>
                    obj is TrussConcreteColumnTopConnection && ((TrussConcreteColumnTopConnection)obj).Beam.Anchor.AnchorInformation != null);
            }
        }

        public string Header => Properties.Resources.Header_Truss_stc_ColumnTop;
    }
}
