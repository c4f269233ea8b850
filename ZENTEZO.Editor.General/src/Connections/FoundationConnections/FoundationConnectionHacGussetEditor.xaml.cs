/*
 * Editor panel registered for ConnectionCFHac column bases. SetSource gives the plate, gusset and
 * anchor editors their parts from every selected connection, and most of them also receive the
 * full selection. It then gathers all Weld objects of the connections. It sorts them into three
 * weld editors by whether each weld touches the radial base plate and whether it touches a gusset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Connections = ZENTEZO.Structures.Connections;
using Forces = ZENTEZO.Structures;
using System.Linq;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.Foundations;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Editor.Connections.FoundationConnections
{
    /// <summary>
    /// Interaction logic for FoundationConnectionHacGussetEditor.xaml
    /// </summary>
   
    [EditorType(typeof(ConnectionCFHac))]
    public partial class FoundationConnectionHacGussetEditor : UserControl,IEditorControl
    {
        
        public FoundationConnectionHacGussetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Each editor gets its part of every selected cross-gusset pipe column base: base and
        /// concrete plates, gussets, anchors, and the welds of the column, the gussets and the
        /// base plate to one another. The gussets have no split of their own.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var cons = objects.OfType<ConnectionCFHac>().ToArray();
            // A selection without any ConnectionCFHac leaves every nested editor and the split
            // editor's visibility unchanged.
            if (cons.Length == 0)
                return;
            editor_baseplate.SetData(cons.Select(c => c.BasePlate).Where(p => p != null).ToArray(), objects);
            editor_concreteplate.SetData(cons.Select(c => c.concrete).Where(p => p != null).ToArray());
            editor_gussetsplit.Visibility = Visibility.Collapsed;
            // A connection whose GussetPlates is null adds no gussets instead of breaking the
            // SelectMany.
            editor_gusset.SetData(cons.SelectMany(c => c.GussetPlates ?? new PartGussetRectangleForPipe[0]).ToArray(), objects);
            var anchors = cons.Select(c => c.Anchor).Where(p => p != null).ToArray();
            editor_anchorsize.SetData(anchors, objects);
            editor_anchorshape.SetData(anchors, objects);
            editor_anchorpattern.SetData(anchors, objects);

            // The welds are read through DetailBase and then filtered to Weld, so other connector
            // types in that list are skipped.
            var welds = cons.SelectMany(c => ((DetailBase)c).Welds).OfType<Weld>().ToArray();
            // Part roles are judged by runtime type only: PartGussetRectangleForPipe counts as a
            // gusset, PartPlateColumnBaseRadial as the base plate.
            bool isgusset(IContainModel p) => p is PartGussetRectangleForPipe;
            bool isbase(IContainModel p) => p is PartPlateColumnBaseRadial;
            // This editor takes welds that touch the base plate and no gusset. For example, a weld
            // from a gusset to the base plate fails the second test and goes to the next editor.
            editor_weld_kolonendplate.SetData(welds.Where(w => (isbase(w.MainPart) || isbase(w.WeldedPart)) && !isgusset(w.MainPart) && !isgusset(w.WeldedPart)).ToArray());
            // This editor takes welds that touch both the base plate and a gusset.
            editor_weld_guseendplate.SetData(welds.Where(w => (isbase(w.MainPart) || isbase(w.WeldedPart)) && (isgusset(w.MainPart) || isgusset(w.WeldedPart))).ToArray());
            // This editor takes welds that touch a gusset but not the base plate. A weld touching
            // neither kind of part reaches none of the three weld editors.
            editor_weld_gusecolumn.SetData(welds.Where(w => !isbase(w.MainPart) && !isbase(w.WeldedPart) && (isgusset(w.MainPart) || isgusset(w.WeldedPart))).ToArray());
        }
        /// <summary>
        /// Panel title taken from the localized string table.
        /// </summary>
        public string Header => MultilanguageEditor.editor_languagestring.FoundationConnectionHacGussetEditor_Name;
    }



 
}
