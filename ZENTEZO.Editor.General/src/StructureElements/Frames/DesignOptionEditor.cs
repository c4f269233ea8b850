/*
 * Sets up the design options panel for a selection of structure elements. It is skipped entirely
 * when any element belongs to a group. Otherwise it binds brace type, steel code, material and
 * tension-only settings across the frames, then shows or hides panels by frame kind. There are
 * three layouts: all steel or wood, mixed or all concrete, and concrete beam first. A last pass
 * for AISC 360-16 runs after the frame-kind branches and can override what they set. The control
 * is reused between selections, so each branch sets visibility explicitly rather than relying on
 * defaults.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Usermakros;
using System.Linq;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Frames {
    public partial class DesignOptionEditor : UserControl {
        public DesignOptionEditor() {
            InitializeComponent();
        }
        public void SetData(StructureElement[] objects) {
            // True only when no element belongs to a group. Otherwise every panel keeps its state from the
            // previous call. An empty array passes this check, and its frame grid is then
            // collapsed.
            var allframe = objects.Length == objects.Cast<StructureElement>().Count(p => p.ParentGroup == null);
            if (allframe == false)
                return;
            // Non-frame elements are dropped here, so every binding below sees frames only. An
            // array that holds no frames continues with an empty frame array.
            var frames = objects.OfType<ZENTEZO.Structures.StructureElements.Frames.Frame>().ToArray();
            editor_bracetype.SetData(frames);
            desingtype_combo.IsEnabled = true;
            // The steel code and the material of every frame.
            desingtype_combo.ItemsSource = System.Enum.GetValues(typeof(SteelCalculationRule));
            // The combo lists every SteelCalculationRule value and binds CalculationRule across
            // the frames' design parameters. It is set up even when there are no frames.
            desingtype_combo.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(FrameDesignParemeters.CalculationRule), frames.Select(p => p.DesignParemters).ToArray()) { UserdefaultValue = true } });
            // Material and tension-only are bound to the Frame objects themselves, not their
            // design parameters. With no frames these bindings are not replaced, so they keep the
            // sources from the previous call.
            if (frames.Length > 0)
            {
                editor_material.setdata(new MultiValueProperty(nameof(ZENTEZO.Structures.StructureElements.Frames.Frame.Material), frames));
                editor_onlytension.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty(nameof(ZENTEZO.Structures.StructureElements.Frames.Frame.OnlyTension), frames) { UserdefaultValue = true } });
            }
            if (frames.Length > 0) {
                grid_frame.Visibility = System.Windows.Visibility.Visible;
            }
            else {
                grid_frame.Visibility = System.Windows.Visibility.Collapsed;
            }
            // One concrete frame is enough to take this branch. Here the mass control is cleared
            // to null and disabled.
            if (frames.Any(p => p is ConcreteColumn || p is ConcreteBeam)) {
                editor_mass.IsChecked = null;
                editor_mass.IsEnabled = false;
                grid_concretebeam.Visibility = System.Windows.Visibility.Collapsed;
                // Concrete frames are designed by TS 500 (the program's concrete code): the brace
                // type is hidden and XCross is written directly into every frame's parameters, not
                // through the binding.
                if (frames.All(p => p is ConcreteColumn || p is ConcreteBeam)){
                    label_çapraztipi.Visibility = System.Windows.Visibility.Collapsed;
                    editor_bracetype.Visibility = System.Windows.Visibility.Collapsed;
                    foreach (var item in frames)
                        item.DesignParemters.BraceType=CrossBraceType.XCross;
                }
                else {
                    label_çapraztipi.Visibility = System.Windows.Visibility.Visible;
                    editor_bracetype.Visibility = System.Windows.Visibility.Visible;
                }
                // Only the first frame decides this. Frames is not empty here, because Any
                // succeeded. If a concrete beam comes first, the slab and lintel boxes are bound
                // over all the frames' design parameters.
                if (frames[0] is ConcreteBeam cb) {
                    grid_other.Visibility = System.Windows.Visibility.Collapsed;
                    grid_concretebeam.Visibility = System.Windows.Visibility.Visible;
                    checkboc_mantarkiriş.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("IsSlab", frames.Select(p => p.DesignParemters).ToArray()), UpdateSourceTrigger= System.Windows.Data.UpdateSourceTrigger.PropertyChanged});
                    checkboc_boşperdebağkiriş.SetBinding(CheckBox.IsCheckedProperty, new System.Windows.Data.Binding(nameof(MultiValueProperty.Value)) { Source = new MultiValueProperty("IsInternalEmptyCurtainLintel", frames.Select(p => p.DesignParemters).ToArray()), UpdateSourceTrigger= System.Windows.Data.UpdateSourceTrigger.PropertyChanged});
                } else {
                    editor_mass.IsChecked = null;
                    editor_mass.IsEnabled=false;
                    grid_other.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else {
                // This control is reused, so visibility from an earlier concrete selection
                // persists. These lines show the steel layout again: material, grids, mass and
                // brace type.
                label_malzeme.Visibility = System.Windows.Visibility.Visible;
                editor_material.Visibility = System.Windows.Visibility.Visible;
                grid_concretebeam.Visibility = System.Windows.Visibility.Collapsed;
                grid_other.Visibility = System.Windows.Visibility.Visible;
                editor_mass.IsChecked = false;
                editor_mass.IsEnabled = true;
                label_çapraztipi.Visibility = System.Windows.Visibility.Visible;
                editor_bracetype.Visibility = System.Windows.Visibility.Visible;                
            }
            // This check looks only at the first frame's CalculationRule. Because it runs last, it
            // wins over the concrete branch. For example, an all-concrete selection whose first
            // frame uses AISC360_16 gets XCross first and then SkewedXCross, and the brace type
            // stays hidden.
            if (frames.Length > 0 && frames[0].CalculationRule == SteelCalculationRule.AISC360_16)
            {
                label_çapraztipi.Visibility= System.Windows.Visibility.Collapsed;
                editor_bracetype.Visibility = System.Windows.Visibility.Collapsed;
                foreach (var item in frames)
                    item.DesignParemters.BraceType=CrossBraceType.SkewedXCross;
            }
        }
    }
}
