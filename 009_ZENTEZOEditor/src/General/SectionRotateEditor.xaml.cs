using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Row item for the dock list.
    /// </summary>
    public class RotateData
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public SectionDesigner.GeometricSection Section { get; set; }
        public CoreApi.Alingment.FrameRotateDock Dock { get; set; }
        /// <summary>
        /// Builds a new image from Section on every read; nothing is cached.
        /// </summary>
        public ImageSource Image { get { return SectionDesigner.Extensions.GetSectionAsImage(Section, 25); } }



    }
    /// <summary>
    /// Interaction logic for SectionRotateEditor.xaml
    /// </summary>
    public partial class SectionRotateEditor : UserControl
    {

        public SectionRotateEditor()
        {
            this.InitializeComponent();


        }


        /// <summary>
        /// Section is assigned before RotateDock, so RotateDock's setter runs after the data
        /// context already holds the section.
        /// </summary>
        public void SetData(MultiValueProperty section, MultiValueProperty rotatedock)
        {
            Section = section;
            RotateDock = rotatedock;
            // A MultiGeometricsSection contributes its selected template. Any other type that is
            // not a GeometricSection becomes null through the cast.
            var usemch = Section.Matches(rotatedock, (a, b) => new RotateData { Dock = (CoreApi.Alingment.FrameRotateDock)b, Section = (a is SectionDesigner.MultiGeometricsSection ? (a as SectionDesigner.MultiGeometricsSection).SelectedGeometricSection : (a as SectionDesigner.GeometricSection)) });
        }

        private SectionDesigner.GeometricSection getcurrentsection()
        {
            // Assumes Section holds a MultiGeometricsSection.
            return Section.GetValue<SectionDesigner.MultiGeometricsSection>().SelectedGeometricSection;
        }


        /// <summary>
        /// The property lives in the control's DataContext. The getter returns null when the
        /// DataContext holds anything else.
        /// </summary>
        public MultiValueProperty Section
        {
            set
            {
                userControl.DataContext = value;
                handlechnages();
            }
            get
            {
                return userControl.DataContext as MultiValueProperty;
            }
        }

        /// <summary>
        /// The property lives in the list box's Tag, so the getter reads back whatever Tag holds.
        /// </summary>
        public MultiValueProperty RotateDock
        {
            set
            {
                listbox.ItemsSource = CoreApi.Alingment.FrameRotateDock.TopRight.GetValues();
                listbox.Tag = value;
                // Writes the first newly selected item back to the property as a nullable dock.
                listbox.SelectionChanged += (a, b) => { value.SetValue(b.AddedItems.FirstValue() as CoreApi.Alingment.FrameRotateDock?, null); };
                handlechnages();
                // This assignment replaces any earlier OnPropertyChanged callback on the property
                // rather than adding to it.
                value.OnPropertyChanged = (Action<PropertyCahngedInfo>)((o) => handlechnages());
            }
            get
            {
                return listbox.Tag as MultiValueProperty;
            }
        }
        private void handlechnages(PropertyCahngedInfo o)
        { 
            var dd = UserMackrosExtentions.BreakOrInvokeProperty<MultiValueProperty>(o, Section);
            if (dd != null)
            {
                listbox.ItemsSource = CoreApi.Alingment.FrameRotateDock.TopRight.GetValues();
               // Clamps the stored index to the last item, e.g. index 7 with 4 items becomes 3.
               // With an empty list the index is -1 and the selection is left as it was.
               var index= Math.Min(dd.Index(), listbox.Items.Count - 1);
                if (index >= 0 && index < listbox.Items.Count)
                    listbox.SelectedItem = listbox.Items.GetItemAt(index);
                RotateDock.SetValue(listbox.SelectedItem as CoreApi.Alingment.FrameRotateDock?,o.Sender as MethodProperty);
            }

        }

        private void handlechnages()
        {
               listbox.ItemsSource = CoreApi.Alingment.FrameRotateDock.TopRight.GetValues();
        }

    }
}
