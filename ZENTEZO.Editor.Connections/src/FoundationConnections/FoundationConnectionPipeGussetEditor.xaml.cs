/*
 * Edits pipe column base connections with gussets. SetSource filters the selection down to
 * ConnectionCFCircleGusset and gives each sub-editor the matching parts of all of them. Where a
 * sub-editor accepts it, the full selection is passed along as well. Welds are split among three
 * weld editors by the part types they join, checked on both sides of each weld.
 */
using ZENTEZO.Editor.Connections.Parts;
using ZENTEZO.Structures.Connections.Foundations;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnectionPipeGussetEditor.xaml
    /// </summary>
    [General.EditorType(typeof(ConnectionCFCircleGusset))]
    public partial class FoundationConnectionPipeGussetEditor : UserControl, General.IEditorControl
    {
        /// <summary>
        /// Each editor gets its part of every selected pipe column base: base and concrete
        /// plates, gusset split and gussets, anchors, and the welds of the column, the gussets and
        /// the base plate to one another.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var cons = objects.OfType<ConnectionCFCircleGusset>().ToArray();
            // If no matching connection is selected, nothing is rebound.
            if (cons.Length == 0)
                return;
            editor_baseplate.SetData(cons.Select(c => c.BasePlate).ToArray(), objects);
            editor_concreteplate.SetData(cons.Select(c => c.concrete).ToArray());
            editor_gussetsplit.SetSource(cons.Select(c => c.GussetSplit), objects);
            textbox_gussetofset.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ConnectionCFCircleGusset, float>(cons, c => c.StartOfsetStep).ToBinding());
            // The gusset plates of all connections are merged into one array. A connection whose
            // GussetPlates is null adds nothing instead of throwing.
            editor_gusset.SetData(cons.SelectMany(c => c.GussetPlates ?? new PartGussetRectangleForPipe[0]).ToArray(), objects);
            // The anchor array is built once, and the size, shape and pattern editors all receive
            // that same array.
            var anchors = cons.Select(c => c.Anchor).ToArray();
            editor_anchorsize.SetData(anchors, objects);
            editor_anchorshape.SetData(anchors, objects);
            editor_anchorpattern.SetData(anchors, objects);

            // Only Weld instances are kept. Each filter below tests MainPart and WeldedPart alike,
            // so it does not matter which side of the weld a part is on.
            var welds = cons.SelectMany(c => c.Welds).OfType<Weld>().ToArray();
            bool isgusset(IContainModel p) => p is PartGussetRectangleForPipe;
            bool isbase(IContainModel p) => p is PartPlateColumnBaseRadial;
            // Welds that touch the radial base plate and have no gusset on either side. A weld
            // touching neither a base plate nor a gusset matches none of the three filters and is
            // not shown.
            editor_weld_kolonendplate.SetData(welds.Where(w => (isbase(w.MainPart) || isbase(w.WeldedPart)) && !isgusset(w.MainPart) && !isgusset(w.WeldedPart)).ToArray());
            // A weld between the base plate and a gusset appears only in this editor.
            editor_weld_guseendplate.SetData(welds.Where(w => (isbase(w.MainPart) || isbase(w.WeldedPart)) && (isgusset(w.MainPart) || isgusset(w.WeldedPart))).ToArray());
            // Gusset welds where neither side is a base plate. A gusset-to-gusset weld also lands
            // here.
            editor_weld_gusecolumn.SetData(welds.Where(w => !isbase(w.MainPart) && !isbase(w.WeldedPart) && (isgusset(w.MainPart) || isgusset(w.WeldedPart))).ToArray());
        }

        public FoundationConnectionPipeGussetEditor()
        {
            InitializeComponent();
            // Bindings inside the accordion resolve against this control.
            explorer.DataContext = this;

        }

        public string Header => "Foundation";


    }
}
