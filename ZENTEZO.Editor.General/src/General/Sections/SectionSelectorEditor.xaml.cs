/*
 * Edits the section and rotation dock of one or more section selectors, taken directly or from
 * frame groups. SetSource collects the selectors and calls SetData. SetData fills the type combo,
 * wraps the selectors' Section and RotateDock in MultiValueProperty objects, and hands these to
 * the embedded editors. A combo selection change, or a change to either property, asks the editor
 * services to redraw the recorded objects.
 */
using ZENTEZO.Structures.FrameSections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for SectionSelectorEditor.xaml
    /// </summary>
    public partial class SectionSelectorEditor : UserControl
    {
        public SectionSelectorEditor()
        {
            InitializeComponent();
            // Selection changes share a handler with the property change lambdas in SetData, which
            // pass null arguments; the handler uses neither argument.
            combo_kesittipi.SelectionChanged += combo_SelectionChanged;
        }

    

        /// <summary>
        /// The objects that use the selectors are rebuilt, only when UpdateObjects is set.
        /// </summary>
        private void combo_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // UpdateObjects stays null until SetData runs, so earlier selection changes request no
            // redraw.
            if (UpdateObjects != null)
                EditorServises.RequestRedraw(this, UpdateObjects);

        }

        /// <summary>
        /// The caption above the editor.
        /// </summary>
        public string LabelText
        {
            get => label.Content as string;
            set => label.Content = value;
        }

        /// <summary>
        /// Holds the last value applied. A repeated value changes nothing, and since it starts
        /// false, setting false first leaves the XAML visibility as it is.
        /// </summary>
        bool isvis;

        public bool IsShowSectionType
        {
            get
            {
                return true;
            }
            set
            {
                if (isvis != value)
                {
                    isvis = value;

                    if (value == true)
                    {
                        label_kesittipi.Visibility = Visibility.Visible;
                        combo_kesittipi.Visibility = Visibility.Visible;

                    }
                    else if (value == false)
                    {
                        label_kesittipi.Visibility = Visibility.Collapsed;
                        combo_kesittipi.Visibility = Visibility.Collapsed;
                    }



                }

            }
        }

        MultiValueProperty sectionproperty;

        public MultiValueProperty Section
        {
            get { return sectionproperty; }
            set
            {
                sectionproperty = value;
            }
        }

        MultiValueProperty rotateDock;

        public MultiValueProperty RotateDock
        {
            get => rotateDock;
            set
            {
                rotateDock = value;
                // Assigning the property also refreshes the dock editor, so SetData needs no
                // separate call for it.
                editor_rotatedock.SetData(rotateDock);
            }
        }


        SectionSelector[] selectors;

        public SectionSelector[] Selectors
        {
            get
            {
                return selectors;
            }
            set
            {
                selectors = value;
            }
        }

        object[] updateobjects;

        public object[] UpdateObjects
        {
            get { return updateobjects; }
            set { updateobjects = value; }
        }

        #region Methods

        #region Public Methods

        public void SetData(SectionSelector[] selectors, object[] updateobjects )
        {
           

            UpdateObjects = updateobjects;
            Selectors = selectors;
            // Only the first selector decides whether the type controls are visible. An empty
            // array throws here, which SetSource avoids.
            IsShowSectionType = selectors[0].IsSelected;
            
            // WPF throws if Items is changed while ItemsSource is set, so the source is cleared
            // first.
            combo_kesittipi.ItemsSource = null;
            combo_kesittipi.Items.Clear();
            combo_kesittipi.ItemsSource =Selectors;

            // The section, and the dock it is turned about, of every selector.
            Section = new MultiValueProperty(nameof(SectionSelector.Section), selectors);
            // Each SetData call builds new properties, and handlers added to earlier ones stay
            // attached to those earlier objects.
            Section.ValueChanged += o => combo_SelectionChanged(this, null);
            RotateDock = new MultiValueProperty(nameof(SectionSelector.RotateDock), selectors);
            RotateDock.ValueChanged += o => combo_SelectionChanged(this, null);
            // Passes the new Section property through its field to the section editor.
            secteditor.SetData(sectionproperty);
        }

        /// <summary>
        /// The section selectors of the objects (groups give their own), which are rebuilt after a
        /// change.
        /// </summary>
        public void SetSource(params object[] objects)
        {
            // For example, a selector, a beam group and a string give two selectors. All three
            // objects still go to SetData as UpdateObjects.
            var selectors = objects.Select(o => o as SectionSelector ?? (o as Structures.StructureGroups.BeamGroup.FrameGroupBase)?.SectionSelector).Where(o => o != null).ToArray();
            // With no selectors the editor keeps its earlier data and redraw targets.
            if (selectors.Length == 0) return;
            SetData(selectors, objects);
        }

       

        #endregion Public Methods

        #endregion Methods
       
    }
}
