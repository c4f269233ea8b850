namespace ZENTEZO.Editor.StructureElements.Stairs
{
    using DevExpress.Xpf.Core;
    using ZENTEZO.Editor.General;
    using ZENTEZO.Structures.StructureElements;
    using System.Linq;
    using System.Windows;
    using ZENTEZO.Editor.General.Sections;
    using ZENTEZO.Structures.StructureGroups.Stairs;
    using System.Windows.Controls;
    using ZENTEZO.Structures.Usermakros;
    using ZENTEZO.Structures.Sections;
    using ZENTEZO.Structures;
    using DevExpress.Xpf.Grid;
    using DevExpress.Xpf.Bars;

    /// <summary>
    /// Editor for stair handrails.
    /// </summary>
    [EditorType(typeof(HandRailling))]
    public partial class HandRaillingEditor : UserControl, IEditorControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public HandRaillingEditor()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Part of IEditorControl. Each control shows and edits its value on every selected
        /// handrail.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            var rails = objects.OfType<HandRailling>().ToArray();
            if (rails.Length == 0)
                return;
            editor_handraillingsize.setdata(rails);
            checkbox_curve.DataContext = new MultiValueProperty(nameof(HandRailling.IsFitCurve), rails);
            SetSections(sectionedit_topchord, rails, r => r.SectionSelectorTopChord);
            SetSections(sectionedit_midchord, rails, r => r.SectionSelectorMidChord);
            SetSections(sectionedit_tvertical, rails, r => r.SectionSelector);
            designeditor.SetData(rails, new MultiValueProperty(nameof(HandRailling.Material), rails));
        }

        /// <summary>
        /// One section of the handrails in its section editor, when every handrail has it.
        /// </summary>
        internal static void SetSections<T>(SectionSelectorEditor editor, T[] rails, System.Func<T, ZENTEZO.Structures.FrameSections.SectionSelector> section)
        {
            var selectors = rails.Select(section).ToArray();
            if (selectors.All(s => s != null))
                editor.SetData(selectors, rails.Cast<object>().ToArray());
        }

        public string Header
        {
            get
            {
                // The header is a fixed string and does not depend on anything passed to
                // SetSource.
                return "Merdiven Korkuluk Editörü";
            }
        }
    }
}
