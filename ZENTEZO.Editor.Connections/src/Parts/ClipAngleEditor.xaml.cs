/*
 * A WPF user control for a set of angle parts, with its layout in XAML. SetData takes an array of
 * PartAngle and has an empty body. Its five MultiValueProperty accessors, OfsetTop, OfsetBottom,
 * Section, L and Material, each return null and keep nothing given to their setters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for ClipAngleEditor.xaml
    /// </summary>
    public partial class ClipAngleEditor : UserControl
    {
        PartAngle[] angle;
        public ClipAngleEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nothing runs here when the control's Loaded event fires, because the body is empty.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            
        }
        MultiValueProperty ofsetTop, ofsetBottom, section, length, material;
        /// <summary>
        /// Takes a PropertyCahngedInfo and does nothing with it, because the body is empty.
        /// </summary>
        private void MultiValueProperty_PropertyChangedEvent(PropertyCahngedInfo info)
        {
        }

        public void SetData(PartAngle[] angle)
        {
            
        }



        public MultiValueProperty OfsetTop
        {
            get { return null; }
            set
            {
            }
        }
        public MultiValueProperty OfsetBottom
        {
            get { return null; }
            set
            {
            }
        }

        public MultiValueProperty Section
        {
            get { return null; }
            set
            {
            }
        }

        public MultiValueProperty L
        {
            get { return null; }
            set
            {
            }
        }

        public MultiValueProperty Material
        {
            get { return null; }
            set
            {
            }
        }
    }
}
