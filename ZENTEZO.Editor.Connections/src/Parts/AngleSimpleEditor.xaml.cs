/*
 * A WPF user control for one angle part, with its layout in XAML. SetData takes a single
 * PartAngle, where ClipAngleEditor takes an array, and its body is empty. The three
 * MultiValueProperty accessors below never touch the fields declared beside them.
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
    /// Interaction logic for AngleSimpleEditor.xaml
    /// </summary>
    public partial class AngleSimpleEditor : UserControl
    {
        PartAngle angle;
        public AngleSimpleEditor()
        {
            InitializeComponent();
        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        MultiValueProperty invertPosition,
            section, material;
        public void SetData(PartAngle angle)
        {
            
        }

        /// <summary>
        /// Each of InvertPosition, Section and Material returns null from its getter, and its
        /// setter keeps nothing of the value it is given.
        /// </summary>
        public MultiValueProperty InvertPosition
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

        public MultiValueProperty Material
        {
            get { return null; }
            set { }
        }
    }
}
