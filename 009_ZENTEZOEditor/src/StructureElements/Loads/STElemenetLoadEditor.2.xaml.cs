using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for STElemenetLoadEditor.xaml
    /// </summary>
    public partial class STElemenetLoadEditor : UserControl
    {
        public STElemenetLoadEditor()
        {
            InitializeComponent();
        }

        public void SetData(StructureElement[] elements)
        {
            // An empty selection leaves the panel as it was; otherwise only the first element is
            // shown.
            if (elements.Length == 0)
                return;
            var obj = elements[0];

            List<Vector3d> points = new();

            // StringLoads calls this once per load, and each load gets its own editor in
            // editor_loads; the cast throws for loads that are not FrameLoadBase.
            void callback(StructureLoad input, int level)
            {
                var editor = StructureLoadEditor.GetLoadEditorByLoadType(input.GetType(), (FrameLoadBase)input);
                ItemsControl items = editor.Control;
                editor_loads.Items.Add(items);
            }

            points.Clear();

            if (obj is BeamObject beam)
            {
                textblock.Text = "Beam";
                // A beam adds the end point of each sub-element; columns and bracing add only
                // their own end point.
                beam.SubElements.ForEach(item => points.Add(item.Points.Item2));
                // CompressLoads runs before StringLoads, so the listed loads are those left after
                // compressing.
                beam.CompressLoads();
                beam.StringLoads(callback);
            }

            else if (obj is ColumnObject column)
            {
                textblock.Text = "Column"; points.Add(column.Points.Item2);
                column.CompressLoads();
                column.StringLoads(callback);

            }
            else if (obj is BracingObject bracing)
            {
                textblock.Text = "Bracing"; points.Add(bracing.Points.Item2);
                bracing.CompressLoads();
                bracing.StringLoads(callback);
            }
        }

        public StructureElement[] Elements { get; set; }
    }
}
