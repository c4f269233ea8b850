/*
 * Edits the section of a set of objects through one MultiValueProperty. Setting SectionProperty
 * makes it the DataContext, hands it to the popup button and the advanced editor, and keeps the
 * "Tip: " label in step with its value. The mirror button flips the section container of every
 * frame among the property's parent objects and asks for a redraw.
 */
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Usermakros;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for SingleSectionEditor.xaml
    /// </summary>
    public partial class SingleSectionEditor : UserControl
    {

        public SingleSectionEditor()
        {
            InitializeComponent();
        }
        #region DependIncy
        /// <summary>
        /// Mirrors the section of every object: the section container of each frame is flipped.
        /// </summary>
        private void
         Button_Click(object o, RoutedEventArgs s)
        {
            // Objects that are not frames, and frames without a section container, are skipped.
            // Each remaining container toggles its own FlipX, so frames that differ stay
            // different.
            foreach (var container in SectionProperty.ParentObject.OfType<ZENTEZO.Structures.StructureElements.Frames.Frame>().Select(f => f.SectionProfileModel).Where(c => c != null))
                container.FlipX = !container.FlipX;
            EditorServises.RequestRedraw(this, SectionProperty.ParentObject);
        }

        public void SetData(MultiValueProperty sectionproperty)
        {
            SectionProperty = sectionproperty;

        }

        /// <summary>
        /// When the objects hold different sections, the name stays null and the label shows only
        /// the prefix.
        /// </summary>
        private void handlechnages(PropertyCahngedInfo o)
        {
            // A null section still produces "Tip: ".
            var name = SectionProperty.IsMulti ? null : SectionProperty.GetValue<SectionDesigner.GeometricSection>()?.SectionName;
            label.Text = "Tip: " + name;
        }

        private void userControl_GotKeyboardFocus(object o, KeyboardFocusChangedEventArgs s)
        {
        }

        public MultiValueProperty SectionProperty
        {
            set
            {


                // The DataContext is set first because handlechnages reads SectionProperty back
                // from it. The ValueChanged subscription then keeps the label current after later
                // edits.
                this.DataContext = value;
                handlechnages();
                value.ValueChanged += handlechnages;
                // The popup gets the same property explicitly rather than relying on
                // inheritance.
                popupbutton.DataContext = value;
                editor_advance.SetData(value);
            }
            get
            {
                return this.DataContext as MultiValueProperty;
            }
        }

        /// <summary>
        /// The change info is not read by handlechnages, so null is enough for the initial update.
        /// </summary>
        private void handlechnages()
        {
            handlechnages(null);
        }

        private SectionDesigner.AnalysisSection getsection()
        {
            return SectionProperty.GetValue<SectionDesigner.AnalysisSection>();
        }
        #endregion
    }
}
