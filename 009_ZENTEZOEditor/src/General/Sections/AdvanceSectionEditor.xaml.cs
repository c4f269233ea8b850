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
    public partial class AdvanceSectionEditor : UserControl
    {
        /// <summary>
        /// Reentrancy guard. While set, edit value changes apply no section and
        /// Editor_PropertyChanged leaves loads alone.
        /// </summary>
        bool gr;
        private CompoundSectionEditor editor_compoundsecpro;
        /// <summary>
        /// False while UpdateEditorVisibility swaps editors and true after it ends.
        /// </summary>
        private bool isset;
        private CastelletedSectionEditor editor_castellated;
        /// <summary>
        /// The castellated editor commits on selection change only when this is set.
        /// </summary>
        private bool issetpetek;
        private bool first;

        public AdvanceSectionEditor()
        {
            InitializeComponent();
            combobox_sectiontips.SelectedIndex = 2;
            // An empty or whitespace query keeps every item. A name matches on a case-insensitive
            // substring of the raw query. Numbers must match exactly after four-decimal formatting
            // with dot turned to comma. For example, Area 12.5 gives "12,5000", which "12.5000" or
            // "12,5000" match but "12,5" does not.
            autosuggest.AutoSuggestFilter = (object x, string?y) => {
                var searchtext = y.Replace('.', ',').Trim();
                if(searchtext.IsNullorEmpty()) return true;
                var ok = false;
                ok = ok || (x as SectionContainerForEditor).Section.Name.ToUpper().Contains(y.ToUpper());
                ok = ok || searchtext== (x as SectionContainerForEditor)?.Area.ToString("F4").Trim().Replace(".", ",");
                ok = ok || searchtext == (x as SectionContainerForEditor)?.Section.H3.ToString("F4").Trim().Replace(".", ",");
                ok = ok || searchtext == (x as SectionContainerForEditor)?.Section.B1.ToString("F4").Trim().Replace(".", ",");
                ok = ok || searchtext == (x as SectionContainerForEditor)?.Section.Ixc.ToString("F4").Trim().Replace(".", ",");
                ok = ok || searchtext == (x as SectionContainerForEditor)?.Section.Iyc.ToString("F4").Trim().Replace(".", ",");
                return ok;
            };
        }

        private void EditPolygonSection_Click(object o, RoutedEventArgs s)
        {
            // Acts only when the polygon flag bit is set, and edits just the first section.
            if ((Sectionproperty.Sectiontype & Section_types.SinglePolygondanSectionAta) != 0)
            {
                Sectionproperty.Sections.Value.Sections.First().EditDone(new MeshCreationData(true));
            }

        }



        public bool IsUseRectangleSection { get; set; } = true;
        public void SetData(MultiValueProperty sectionpropert)
        {
            Sectionproperty = sectionpropert;
        }

        public MultiValueProperty Sectionproperty { get; set; }


        /// <summary>
        /// Hides every group, then shows at most one. Order matters: any value with one of the
        /// three single flags takes the non-database editor before the exact-equality checks below.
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
            if (Sectionproperty.Sectiontype == Section_types.StandardSingle)
            {

                group_singlesections.Visibility = Visibility.Visible;
                // With no sections, the database editor keeps its previous data.
                if (Sectionproperty.Sections != null)
                    editor_databsesection.SetData(Sectionproperty.Sections.Value.Sections);
            }
            else
            if ((Sectionproperty.Sectiontype & (Section_types.SingleSpaceTruss | Section_types.SinglePolygons | Section_types.SingleImportedSection)) != 0)
            {
                group_singlenotdatabase.Visibility = Visibility.Visible;
                editor_singlenotdatabase.SetData(Sectionproperty);
            }
            else if (Sectionproperty.Sectiontype == Section_types.Coldformprofile)
            {
                group_coldformsetion.Visibility = Visibility.Visible;
                editor_coldform.SetData(Sectionproperty);
            }
            else if (Sectionproperty.Sectiontype == Section_types.CompoundSection)
            {
                group_compounproperty.Visibility = Visibility.Visible;
                editor_compoundsecpro.SetData(Sectionproperty);
            }
            else if (Sectionproperty.Sectiontype == Section_types.Castelletedsection)
            {
                group_petek.Visibility = Visibility.Visible;
                editor_castellated.SetData(Sectionproperty);
            }

            isset = true;

        }

        private void ApplySelectedSection()
        {
            SectionContainerForEditor o;
            // Prefers the list selection and falls back to the typed edit value. Anything that is
            // not a container ends the method.
            if (autosuggest.SelectedItem == null)
                o = autosuggest.EditValue as SectionContainerForEditor;
            else o = autosuggest.SelectedItem as SectionContainerForEditor;

            if (o == null) return;
            foreach (var el in Sectionproperty.Sections.Value.Sections)
            {
                if (IsUseRectangleSection)
                {
                    // Every section in the property is rebuilt as a rectangle from the chosen
                    // profile's H3 and B1.
                    el.ReCalculateAsRectangleSection(o.Section.H3, o.Section.B1);
                }
                else
                {
                    // Polygon sections are left untouched. Others are cleared and marked
                    // unsynchronized.
                    if (Sectionproperty.Sectiontype == Section_types.SinglePolygons)
                        continue;
                    el.DeleteAll();
                    el.IsSyncronized = false;
                    
                }             
            }
        }

        private void ApplyGeometricSections(SectionDesigner.GeometricSection[] o)
        {
            for (int i = 0; i < o.Length; i++)
            {
                // Any material address above 1500 prompts the user. OK abandons the whole apply,
                // and Cancel carries on.
                if (o[i].Material.Addres > 1500)
                {
                    if(System.Windows.MessageBox.Show("Seçili elemanlardan profil tipi alındığında başka bir malzeme tanımlanmış! Sadece yarısı alacaksınız!", "", MessageBoxButton.OKCancel)==MessageBoxResult.OK)
                    {
                        return;
                    }
                }
            }

            // Only the first geometric section becomes the new property value.
            var sectino = o[0].GetUnsyncronizedSection();
            Sectionproperty.Sections =new SingleProperty< DEAnalysisSection>( sectino);            

        }

        private void LoadSectionGroups()
        {
        }

        private Type GetEditorType()
        {
            return null;
        }

        /// <summary>
        /// Static, so all editors share it. It is filled once on the first IsSyncronized change and
        /// reused after that.
        /// </summary>
        static SectionContainerForEditor[] sectioncache;

        private void CastellatedSection_SelectionChanged(object o, System.Windows.Controls.SelectionChangedEventArgs s)
        {
            if (issetpetek)
                editor_castellated.OkClick();
        }

        private void Editor_PropertyChanged(PropertyCahngedInfo o)
        {
            first = true;
            // Skipped while gr is set, so loads change only for edits made by the user.
            if (Sectionproperty.Sloadisedit && !gr)
            {
                var se = (SectionType3DViewerDX.SectionViewdiskleICADniKontrolEt.DeprecatedGeometricSection)Sectionproperty.Sections.Value;
                // The config picks between dropping all loads but preshear and syncing the loads
                // to the new section.
                if (SectionEditorConfig.Delete_load_when_changed)
                {
                    if (se.Section.Loads.Count > 0)
                        se.Section.DeleteAllLoadsExceptPreshear();
                }
                else se.Section.SyncLoads();
            }
        }

        private void ClearSectionProperty()
        {
            Sectionproperty = new MultiValueProperty();
        }

        private void Autosuggest_QuerySubmitted(object o, AutoSuggestEditQuerySubmittedEventArgs s)
        {
            // Marked handled so the control does no default processing of the query.
            s.Handled = true;
            ApplySelectedSection();
        }

        private void Autosuggest_EditValueChanged(object o, EditValueChangedEventArgs s)
        {
            if(gr) return;
            // Applying a section can raise this event again. The guard stops that nested call.
            gr=true;
            ApplySelectedSection();
            gr = false;
        }

        private void Sectionproperty_PropertyChanged(PropertyCahngedInfo o)
        {
            if (Sectionproperty != null)
            {
                // Kept set for the whole update so resetting EditValue and ItemsSource applies no
                // section.
                gr = true;
                autosuggest.EditValue = null;
                autosuggest.ItemsSource = null;
                switch (o.EditedProperty)
                {
                    case nameof(MultiValueProperty.IsSyncronized):
                        if (sectioncache == null)
                        {
                            SectionDesigner.AnalysisSectionsCollection sectionsCollection = new SectionDesigner.AnalysisSectionsCollection();
                            sectionsCollection.ReadFromCache();
                            autosuggest.ItemsSource = sectioncache = sectionsCollection.Sections.OrderBy((p) => p.Area).Select(p => new SectionContainerForEditor(p, true)).ToArray();
                            combobox_sectiontips.SelectedItem= combobox_sectiontips.SelectedItem;
                        }
                        // Picks the cached profile whose text equals the first section's source.
                        // If none matches, or a value is null, the edit value is null.
                        autosuggest.EditValue = sectioncache?.Where(p=>p.Section.ToString()== Sectionproperty.Sections?.Value?.Sections[0]?.sourced.ToString())?.FirstOrDefault();
                        break;
                    case nameof(MultiValueProperty.IsRectangularSection):
                        IsUseRectangleSection = true;
                break;
                }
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
    /// Wraps an analysis section for the suggest list.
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
        }
        public BitmapSource Image
        {
            get => bitmap;
            set
            {
                bitmap = value;
                if (value != null)
                    bitmap.Freeze();
            }
        }

        public SectionDesigner.AnalysisSection Section { get => section; set => section = value; }
        public float Area { get => area; set => area = value; }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is SectionContainerForEditor obj1)
                {
                    // With a section on both sides, equality follows the sections. Otherwise it
                    // falls back to reference equality.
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
        public override int GetHashCode()
        {
            // Hashes the section, matching Equals when sections are present.
            return section.GetHashCode();
        }
    }
}
