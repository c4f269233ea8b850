/*
 * Registered through EditorType as the IEditorControl for HandRailling2. It narrows the selection
 * to handrails and sets up every child control from that array. Four checkboxes get
 * MultiValueProperty DataContexts, four section editors are filled through
 * HandRaillingEditor.SetSections with a selector lambda each, and the design editor gets the rails
 * plus a Material property.
 */
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.BeamGroups;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Graphics;
using System;
using System.Linq;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// HandRaillingEditor.xaml etkileşim mantığı
    /// </summary>
    [EditorType(typeof(HandRailling2))]
    public partial class HandRaillingEditor2 : UserControl, IEditorControl
    {
        public HandRaillingEditor2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each control shows and edits its value on every selected handrail.
        /// </summary>
        public void SetSource(params Object[] objects)
        {
            var rails = objects.OfType<HandRailling2>().ToArray();
            // Returning early leaves every control bound to the previous selection.
            if (rails.Length == 0)
                return;
            editor_handraillingsize.setdata(rails);
            checkbox_sidecreate.DataContext = new MultiValueProperty(nameof(HandRailling2.IsCreateDışKapama), rails);
            checkbox_createtekmelik.DataContext = new MultiValueProperty(nameof(HandRailling2.IsCreateTekmelik), rails);
            checkbox_tekmelikters.DataContext = new MultiValueProperty(nameof(HandRailling2.IsTekmelikTesrYön), rails);
            checkbox_curve.DataContext = new MultiValueProperty(nameof(HandRailling2.IsFitCurve), rails);
            // The lambda picks which section selector of each rail this editor works on. The same
            // helper serves the stair editors with stair selectors.
            HandRaillingEditor.SetSections(editor_sectiontekmelik, rails, r => r.SectionSelectorTekmelik);
            HandRaillingEditor.SetSections(sectionedit_topchord, rails, r => r.SectionSelectorTopChord);
            HandRaillingEditor.SetSections(sectionedit_midchord, rails, r => r.SectionSelectorMidChord);
            HandRaillingEditor.SetSections(sectionedit_tvertical, rails, r => r.SectionSelector);
            // The design editor receives the rails themselves and a separate MultiValueProperty
            // for Material.
            designeditor.SetData(rails, new MultiValueProperty(nameof(HandRailling2.Material), rails));
        }
        public string Header
        {
            get
            {
                return null;
            }
        }
    }
}
