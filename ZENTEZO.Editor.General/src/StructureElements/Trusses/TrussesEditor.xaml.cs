/*
 * Editor page for one or more selected trusses. SetSource copies the objects into a Truss array
 * and hands it to each sub-editor: offsets, sizes, alignment, sections and design material. The
 * general truss page is filled only when every truss is a general truss. Header names the page
 * from the same array.
 */
using DevExpress.Xpf.Accordion;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors;
using ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureGroups.Truses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussesEditor.xaml
    /// </summary>
    [EditorType(typeof(Truss))]
    public partial class TrussesEditor : UserControl, IEditorControl
    {
        Truss[] makaslar;
        public TrussesEditor()
        {
            InitializeComponent();
        }
        public void SetSource(params object[] objects)
        {
            if (objects == null || objects.Length == 0) return;
            // Callers must pass only trusses, because only the first object is checked and the
            // typed foreach casts every item to Truss.
            if (objects.FirstOrDefault() is Truss)
            {
                makaslar = new Truss[objects.Length];
                int i = 0;
                foreach (Truss item in objects)
                {
                    makaslar[i] = item;
                    i++;
                }
                editor_arrayframepointofset.setdata(makaslar);
                // The general truss page is shown only when every truss is a general truss.
                var generals = makaslar.OfType<Structures.StructureGroups.Truses.GeneralTrusses.GeneralTruss>().ToArray();
                // Equal counts mean every truss is general. Otherwise the page collapses and keeps
                // whatever setdata last gave it.
                editor_generaltruss.Visibility = generals.Length == makaslar.Length ? Visibility.Visible : Visibility.Collapsed;
                if (generals.Length == makaslar.Length)
                    editor_generaltruss.setdata(generals);
                editor_size.SetSource(makaslar);
                globalofset_editor.Setdata(makaslar);
                editor_topchordofset.SetData(makaslar);
                editor_sideofset.SetData(makaslar);
                editor_planeout.Setdata(makaslar);
                editor_endofset.Setdata(makaslar);
                editor_mainaling.SetData(makaslar, true);
                editor_sections.Setdata(makaslar);
                // Material is edited as one value across all trusses.
                editor_design.SetData(makaslar, new Structures.Usermakros.MultiValueProperty(nameof(Truss.Material), makaslar));
            }
        }

        /// <summary>
        /// With no trusses set this gives "Makas", one truss named T1 gives "Makas T1", and three
        /// trusses give "Makaslar 3".
        /// </summary>
        public string Header => makaslar == null ? "Makas" : makaslar.Length == 1 ? $"Makas {makaslar[0].Name}" : $"Makaslar {makaslar.Length}";
    }

    /// <summary>
    /// Returns null for every item, so this selector picks no template.
    /// </summary>
    public class TrussVerticalAlingDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            return null;
        }
    }
}
