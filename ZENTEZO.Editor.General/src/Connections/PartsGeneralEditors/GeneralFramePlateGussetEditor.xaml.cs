/*
 * Edits frame gusset plates. SetSource casts the objects to PartGussetPlateFrame and calls
 * SetData, which fills the thickness, material, C1 and C2 editors from each gusset's Plate.
 * SetData then builds a fresh LoadCellEditor inside a new Grid placed in grid_picture. The
 * current_load_cell_grid field remembers that grid so the next call can remove it before adding
 * its replacement.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.PartsGeneralEditors
{
    /// <summary>
    /// Interaction logic for GeneralFramePlateGussetEditor.xaml
    /// </summary>
    [ZENTEZO.Editor.General.EditorType(typeof(PartGussetPlateFrame))]
    public partial class GeneralFramePlateGussetEditor : UserControl, General.IEditorControl
    {
        /// <summary>
        /// Holds the grid from the most recent SetData call; it is null until a load cell has been
        /// built.
        /// </summary>
        private System.Windows.Controls.Grid current_load_cell_grid;
        public GeneralFramePlateGussetEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null)
                return;
            SetData(objects.Cast<PartGussetPlateFrame>().ToArray());
        }
        public void SetData(PartGussetPlateFrame[] found_gusset, object[] parentobject = null)
        {
            // A single null gusset aborts the whole update, because every following step reads
            // item.Plate.
            if (found_gusset == null || found_gusset.Any(x=>x == null))
                return;

            editor_thisckness.SetData(found_gusset
                .Select(item => item.Plate)
                .ToArray());

            editor_material.SetData(found_gusset
                .Select(item => item.Plate)
                .ToArray());

            editor_C1.SetData(found_gusset
                .Select(item => item.Plate.C1)
                .ToArray());

            editor_C2.SetData(found_gusset
                .Select(item => item.Plate.C2)
                .ToArray());

            // An empty array passes the check above (Any is false) and stops here, after the four
            // editors have received empty arrays but before any load cell is built.
            if (found_gusset == null || found_gusset.Length == 0)
                return;

            // 1. LOAD CELL
            var load_cell_editor = new LoadCellEditor();
            var load_cell_grid = new System.Windows.Controls.Grid();
            load_cell_editor.AddTo(load_cell_grid);
            load_cell_editor.SetData(found_gusset);
            load_cell_editor.LoadRow();
            // Removing the old grid first keeps only one load cell view in grid_picture across
            // repeated calls.
            if (current_load_cell_grid != null)
                grid_picture.Children.Remove(current_load_cell_grid);
            current_load_cell_grid = load_cell_grid;
            grid_picture.Children.Add(load_cell_grid);
            Grid.SetRow(load_cell_grid, 0);
            Grid.SetColumn(load_cell_grid, 0);
            Grid.SetColumnSpan(load_cell_grid, 4);
            // Events are hooked only after the row is loaded and the grid is in place.
            load_cell_editor.LoadEvents();
        }

        public string Header => "Frame Plate";
    }
}
