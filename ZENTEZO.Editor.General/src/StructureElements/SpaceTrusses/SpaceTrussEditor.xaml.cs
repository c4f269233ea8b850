/*
 * Registered through EditorType as the IEditorControl for SpaceTruss. It narrows the selection to
 * space trusses and hands each child editor its share: the size panel, a two-way checkbox for
 * sheeting creation, the sheeting editor, and the bottom, top and diagonal section editors. The
 * sheeting and section editors also receive the unfiltered object list next to their own data.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures;
using System;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Graphics;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures.StructureElements.Sheetings;

namespace ZENTEZO.Editor.StructureElements.SpaceTrusses
{
    /// <summary>
    /// SpaceTrussEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(SpaceTruss))]
    public partial class SpaceTrussEditor : UserControl, IEditorControl
    {
        public SpaceTrussEditor()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Each editor gets its part of every selected space truss: size, sheeting and the top,
        /// bottom and diagonal sections.
        /// </summary>
        public void SetSource(params Object[] objects)
        {
            var trusses = objects.OfType<SpaceTruss>().ToArray();
            // With no space truss in the selection, the child editors keep whatever they were
            // showing before.
            if (trusses.Length == 0)
                return;
            editor_size.setdata(trusses);
            // The binding's Source is the MultiValueProperty with UserdefaultValue set to true,
            // and its path "Value" reads from it. TwoWay mode sends checkbox changes back through
            // it.
            checkbox_iscreatesheeet.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding("Value") { Source = new MultiValueProperty(nameof(SpaceTruss.IscreateSheeting), trusses) { UserdefaultValue = true }, Mode = System.Windows.Data.BindingMode.TwoWay });
            // A truss with null Sheetings contributes an empty array, so SelectMany never meets
            // null. All trusses' sheetings end up in one flat array.
            editör_sheeting.SetData(trusses.SelectMany(t => t.Sheetings ?? new Sheeting[0]).ToArray(), objects);
            // Index i of each section array belongs to trusses[i].
            editor_sectionbottom.SetData(trusses.Select(t => t.BottomSection).ToArray(), objects);
            editor_sectiontop.SetData(trusses.Select(t => t.TopSection).ToArray(), objects);
            editor_sectiondiagonal.SetData(trusses.Select(t => t.DiagonalSection).ToArray(), objects);
        }

        public string Header
        {
            get
            {
                return "Space Truss";
            }
        }
    }
}
