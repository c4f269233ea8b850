/*
 * Lets the user switch between a rectangular and a circular input grid with two radio buttons, and
 * shows the section name through an embedded text editor. SetData passes the section property to
 * that editor and subscribes to its PropertyChanged event. From then on, each such change asks the
 * editor services to redraw the property's parent object.
 */
using SectionDesigner;
using ZENTEZO.Structures.FrameSections;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for ConcreteSectionEditor.xaml
    /// </summary>
    public partial class ConcreteSectionEditor : UserControl
    {
        public ConcreteSectionEditor()
        {
            InitializeComponent();
            // Only Checked is handled, so each button's handler shows its own grid and hides the
            // other one.
            radibutton_rec.Checked += radibutton_rec_Checked;
            radibutton_circ.Checked += radibutton_circ_Checked;
        }

        MultiValueProperty sectionproperty;

        public MultiValueProperty Sectionproperty
        {
            get { return sectionproperty; }
            set
            {
                sectionproperty = value;
            }
        }


        private void radibutton_rec_Checked(object sender ,RoutedEventArgs e)
        {
            if (radibutton_rec.IsChecked == true)
            {
                
                // Hidden keeps the grid's layout space, unlike Collapsed, so the two grids do not
                // shift each other.
                grid_circle.Visibility = Visibility.Hidden;
                grid_rectangle.Visibility = Visibility.Visible;

            }
            else
            {
                grid_circle.Visibility = Visibility.Visible;
                grid_rectangle.Visibility = Visibility.Hidden;
            }

        }

        private void radibutton_circ_Checked(object sender, RoutedEventArgs e)
        {
            if (radibutton_circ.IsChecked == true)
            {
                grid_circle.Visibility = Visibility.Visible;
                grid_rectangle.Visibility = Visibility.Hidden;
            }
            else
            {
                grid_circle.Visibility = Visibility.Hidden;
                grid_rectangle.Visibility = Visibility.Visible;

            }

        }

        /// <summary>
        /// Stops the handler from being added again when SetData runs for another property. The
        /// single handler reads the field, so it always acts on the latest property.
        /// </summary>
        bool texteditorSubscribed;

        /// <summary>
        /// The property is stored even when null; the text editor is only filled and subscribed
        /// when it is non-null. The handler is added only on the first such call.
        /// </summary>
        public void SetData(MultiValueProperty sectionpropert)
        {
            sectionproperty = sectionpropert;

            if (sectionproperty != null)
            {

                texteditor.SetData(sectionproperty);

                if (!texteditorSubscribed)
                {
                    // The event arguments are dropped, and Texteditor_PropertyChanged does not use
                    // its parameter.
                    texteditor.PropertyChanged += (s, e) => Texteditor_PropertyChanged(null);
                    texteditorSubscribed = true;
                }

            }


        }

        void Texteditor_PropertyChanged(PropertyCahngedInfo o)
        {
            // Uses the property stored at the time of the event, not the one stored when the
            // handler was added.
            EditorServises.RequestRedraw(this, sectionproperty.ParentObject);
        }
    }
}
