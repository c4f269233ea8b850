/*
 * Shows a section picker and one property page for the section held by a multi-value property of
 * the selected objects. SetData stores the property and runs the same refresh as a property
 * change. The refresh fills the shared, area-ordered profile list into the suggest box, selects
 * the profile whose text matches the current section, and lets Sectiontype, worked out from the
 * section's runtime type, decide which group is made visible and handed the property. Picking or
 * submitting a profile writes it back through ApplySelectedSection, while the gr flag keeps the
 * refresh's own edit value changes from writing anything. SectionContainerForEditor wraps each
 * profile for the list with its area, image and equality by section.
 */
using DevExpress.Xpf.Editors;
using ZENTEZO.Editor.General.Sections.ColdFormEditors;
using ZENTEZO.Editor.General.Sections.CompoundSections;
using ZENTEZO.Editor.General.Sections.SingleSectionEditors;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;


namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for AdvanceSectionEditor.xaml
    /// </summary>
    /// <summary>
    /// The kinds of section, each with its own page of the editor.
    /// </summary>
    [Flags]
    public enum Section_types
    {
        /// <summary>
        /// Values are distinct bits, so a kind can be a combination; Sectiontype reports a polygon
        /// section as SinglePolygons together with SinglePolygondanSectionAta.
        /// </summary>
        StandardSingle = 1,
        SingleSpaceTruss = 2,
        SinglePolygons = 4,
        SingleImportedSection = 8,
        Coldformprofile = 16,
        CompoundSection = 32,
        Castelletedsection = 64,
        SinglePolygondanSectionAta = 128
    }

    public partial class AdvanceSectionEditor : UserControl
    {
        /// <summary>
        /// Reentrancy guard. While set, edit value changes apply no section.
        /// </summary>
        bool gr;
        /// <summary>
        /// Cleared while UpdateEditorVisibility swaps the pages and set again once it has finished.
        /// </summary>
        private bool isset;
        private bool issetpetek;

        public AdvanceSectionEditor()
        {
            InitializeComponent();
            // Filters the suggest list: a blank query keeps every item, otherwise an item stays if
            // its name contains the query or one of its numbers matches it exactly.
            autosuggest.AutoSuggestFilter = (object x, string y) => {
                var searchtext = y.Replace('.', ',').Trim();
                if(string.IsNullOrWhiteSpace(searchtext)) return true;
                var container = x as SectionContainerForEditor;
                var bound = (container?.Section as SectionDesigner.GeometricSection)?.GetBound();
                var ok = false;
                // The name test ignores case and uses the raw query y, not the comma-adjusted
                // searchtext.
                ok = ok || container.Section.SectionName.ToUpper().Contains(y.ToUpper());
                // Numbers are compared as four-decimal text with commas, so the query must match
                // the formatting exactly: an area of 12.5 gives "12,5000", which the query
                // "12.5000" matches after its dot becomes a comma, but "12.5" does not.
                ok = ok || searchtext== container?.Area.ToString("F4").Trim().Replace(".", ",");
                // Bound is null for a section that is not a GeometricSection, and then the height
                // and width tests are false.
                ok = ok || searchtext == bound?.Height.ToString("F4").Trim().Replace(".", ",");
                ok = ok || searchtext == bound?.Width.ToString("F4").Trim().Replace(".", ",");
                ok = ok || searchtext == container?.Section.MomentOfInertiaY.ToString("F4").Trim().Replace(".", ",");
                ok = ok || searchtext == container?.Section.MomentOfInertiaZ.ToString("F4").Trim().Replace(".", ",");
                return ok;
            };
        }

        /// <summary>
        /// The properties of a polygon section are worked out again after it is edited.
        /// </summary>
        private void EditPolygonSection_Click(object o, RoutedEventArgs s)
        {
            // Of the kinds Sectiontype returns, only the polygon kind carries this bit, so other
            // sections are not recalculated.
            if ((Sectiontype & Section_types.SinglePolygondanSectionAta) != 0)
            {
                SectionDesigner.Calculater.SectionCalculater.CalculateAndAssing(Sectionproperty.GetValue<SectionDesigner.GeometricSection>(), SectionDesigner.Calculater.CalculateMetric.mm, SectionDesigner.Calculater.CalculateMetric.mm);
            }

        }



        public bool IsUseRectangleSection { get; set; } = true;
        /// <summary>
        /// Passing null as the change info runs the same refresh a property change would.
        /// </summary>
        public void SetData(MultiValueProperty sectionpropert)
        {
            Sectionproperty = sectionpropert;
            Sectionproperty_PropertyChanged(null);
        }

        public MultiValueProperty Sectionproperty { get; set; }

        /// <summary>
        /// The kind of the objects' first section.
        /// </summary>
        public Section_types Sectiontype
        {
            get
            {
                // Cases are tested top to bottom, so the first type that matches wins; a null
                // property or section falls to the default and counts as StandardSingle.
                switch (Sectionproperty?.GetValue<SectionDesigner.GeometricSection>())
                {
                    case ZENTEZO.Structures.FrameSections.ColdForm.ColdFormSection _: return Section_types.Coldformprofile;
                    case SectionDesigner.GroupSections.SteelGroupSection _: return Section_types.CompoundSection;
                    case ZENTEZO.Structures.FrameSections.SingleSections.CastellatedSection _: return Section_types.Castelletedsection;
                    case SectionDesigner.GeneralShapeSection _: return Section_types.SinglePolygons | Section_types.SinglePolygondanSectionAta;
                    default: return Section_types.StandardSingle;
                }
            }
        }


        /// <summary>
        /// Hides every group, then shows the single group that fits Sectiontype and hands the
        /// property to that group's editor; a kind with no branch leaves all groups hidden.
        /// </summary>
        private void UpdateEditorVisibility()
        {
            isset = false;
            editor_singlenotdatabase.Visibility = Visibility.Collapsed;
            group_singlenotdatabase.Visibility = Visibility.Collapsed;
            group_singlesections.Visibility = Visibility.Collapsed;
            group_coldformsetion.Visibility = Visibility.Collapsed;
            group_compounproperty.Visibility = Visibility.Collapsed;
            group_petek.Visibility = Visibility.Collapsed;
            if (Sectiontype == Section_types.StandardSingle)
            {

                group_singlesections.Visibility = Visibility.Visible;
                editor_databsesection.SetData(Sectionproperty);
            }
            else
            if ((Sectiontype & (Section_types.SingleSpaceTruss | Section_types.SinglePolygons | Section_types.SingleImportedSection)) != 0)
            {
                // Polygon sections arrive here because their kind has the SinglePolygons bit; the
                // extra SinglePolygondanSectionAta bit would fail an equality test, which is why
                // this branch tests a mask.
                group_singlenotdatabase.Visibility = Visibility.Visible;
                editor_singlenotdatabase.Visibility = Visibility.Visible;
                editor_singlenotdatabase.SetData(Sectionproperty);
            }
            else if (Sectiontype == Section_types.Coldformprofile)
            {
                group_coldformsetion.Visibility = Visibility.Visible;
                editor_coldform.SetData(Sectionproperty);
            }
            else if (Sectiontype == Section_types.CompoundSection)
            {
                group_compounproperty.Visibility = Visibility.Visible;
                editor_compoundsecpro.SetData(Sectionproperty);
            }
            else if (Sectiontype == Section_types.Castelletedsection)
            {
                group_petek.Visibility = Visibility.Visible;
                editor_castellated.SetData(Sectionproperty);
            }

            // Set again only after the chosen editor's SetData has returned.
            isset = true;

        }

        /// <summary>
        /// The section picked in the suggest box (or typed there) is given to every object; with
        /// IsUseRectangleSection off, polygon sections are left as they are.
        /// </summary>
        private void ApplySelectedSection()
        {
            SectionContainerForEditor o;
            // A typed value with no list pick arrives only as EditValue, so that is the fallback.
            if (autosuggest.SelectedItem == null)
                o = autosuggest.EditValue as SectionContainerForEditor;
            else o = autosuggest.SelectedItem as SectionContainerForEditor;

            if (o == null) return;
            if (!IsUseRectangleSection && Sectiontype == Section_types.SinglePolygons)
                return;
            Sectionproperty.Value = o.Section;
        }

        /// <summary>
        /// Static, so all editors share it. It is filled once, on the first section shown, and
        /// reused after that.
        /// </summary>
        static SectionContainerForEditor[] sectioncache;

        private void CastellatedSection_SelectionChanged(object o, System.Windows.Controls.SelectionChangedEventArgs s)
        {
            // The castellated editor's OK step runs on a selection change only while issetpetek is
            // set.
            if (issetpetek)
                editor_castellated.OkClick();
        }

        private void Autosuggest_QuerySubmitted(object o, AutoSuggestEditQuerySubmittedEventArgs s)
        {
            s.Handled = true;
            ApplySelectedSection();
        }

        private void Autosuggest_EditValueChanged(object o, EditValueChangedEventArgs s)
        {
            // gr is held for the whole call, so an edit value change raised while the section is
            // written back returns at once and does not apply a section a second time.
            if(gr) return;
            gr=true;
            ApplySelectedSection();
            gr = false;
        }

        private void Sectionproperty_PropertyChanged(PropertyCahngedInfo o)
        {
            if (Sectionproperty != null)
            {
                // Set before EditValue is touched, so clearing it and setting the match below do
                // not reach ApplySelectedSection, which would write the matched section back to
                // every object.
                gr = true;
                autosuggest.EditValue = null;
                if (sectioncache == null)
                {
                    // Ordered by ascending area, so the smallest profiles come first in the list.
                    sectioncache = ZENTEZO.Structures.DataBases.SectionDataBase.GetAllSections().OrderBy((p) => p.Area).Select(p => new SectionContainerForEditor(p, true)).ToArray();
                }
                autosuggest.ItemsSource = sectioncache;
                texteditor.SetData(Sectionproperty);
                // Picks the cached profile whose text equals the first section's. If none
                // matches, the edit value is null.
                var current = Sectionproperty.GetValue<SectionDesigner.AnalysisSection>();
                autosuggest.EditValue = sectioncache.FirstOrDefault(p => p.Section.ToString() == current?.ToString());
                // Runs after the match is set, while gr is still held, so the pages are filled
                // from the current section.
                UpdateEditorVisibility();
                gr = false;

            }

        }
    }

    public class SectionGrouper : GroupDescription
    {
        public override object GroupNameFromItem(object item, int level, CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// One profile in the suggest list: the section, its area, an optional image and its place in
    /// its group.
    /// </summary>
    public class SectionContainerForEditor
    {
        public string searchtext;

        BitmapSource bitmap;
        SectionDesigner.AnalysisSection  section;
        float area;
        public SectionContainerForEditor(SectionDesigner.AnalysisSection section, bool createsearchdata = false )
        {
            this.section = section;
            // The area is copied once here; later changes to the section do not reach it unless
            // Area is set.
            this.area = section.Area;
        }

        /// <summary>
        /// The place of the section in its group's sorted list, counted from 1.
        /// </summary>
        public int IndiceNumber { get; set; }

        public SectionDesigner.SectionGroup currentgroup;

        public SectionDesigner.AnalysisSection AnalysisSection { get => section; set => section = value; }
        public BitmapSource Image
        {
            get => bitmap;
            set
            {
                bitmap = value;
                // Freezing makes the bitmap read-only so WPF can share it, for example across
                // threads.
                if (value != null)
                    bitmap.Freeze();
            }
        }

        public SectionDesigner.AnalysisSection Section { get => section; set => section = value; }
        public float Area { get => area; set => area = value; }

        /// <summary>
        /// Two containers are equal when their sections are equal; if either section is null, this
        /// falls back to reference equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is SectionContainerForEditor obj1)
                {
                    if (obj1.Section == null || Section == null) return base.Equals(obj);
                    return obj1.Section.Equals(Section);
                }
                else return base.Equals(obj);
            }
            return base.Equals(obj);
        }

        public override string ToString()
        {
            return section.ToString();
        }
        /// <summary>
        /// Uses the section's hash, matching Equals whenever both sections are present.
        /// </summary>
        public override int GetHashCode()
        {
            return section.GetHashCode();
        }
    }
}
