using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Interaction logic for NodeRestraintEditor.xaml
    /// </summary>
    public partial class NodeRestraintEditor : UserControl
    {
        /// <summary>
        /// Passed unchanged to PlaneManipulator by the four plane buttons. It stays null until
        /// Restraints is set.
        /// </summary>
        private FiniteElements.NodeRestraint[] restraints;

        public NodeRestraintEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to both Checked and Unchecked of all six boxes.
        /// </summary>
        private void checkBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        public FiniteElements.NodeRestraint[] Restraints { get => restraints; set => restraints = value; }

        /// <summary>
        /// Copies the six restraint values into the boxes. Each Value must be a boxed bool, and
        /// null or any other type throws on the cast.
        /// </summary>
        private void MultiValueProperty_PropertyChanged(PropertyCahngedInfo o)
        {
            checkBox1.IsChecked = (bool)Dx.Value;
            checkBox2.IsChecked = (bool)Dy.Value;
            checkBox3.IsChecked = (bool)Dz.Value;
            checkBox4.IsChecked = (bool)Rx.Value;
            checkBox5.IsChecked = (bool)Ry.Value;
            checkBox6.IsChecked = (bool)Rz.Value;
        }

        public MultiValueProperty Dx { get; set; }
        public MultiValueProperty Dy { get; set; }
        public MultiValueProperty Dz { get; set; }
        public MultiValueProperty Rx { get; set; }
        public MultiValueProperty Ry { get; set; }
        public MultiValueProperty Rz { get; set; }

        public MultiValueProperty SpeedRestraintValue { get; set; }

        /// <summary>
        /// Each plane button differs only in the name string passed: PLANEXY, PLANEXZ, PLANEYZ or
        /// NONE.
        /// </summary>
        private void button_Copy5_Click(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "PLANEXY");
        }
         
         
        private void button_Copy5_Click_1(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "PLANEXZ");
        }
         
         
        private void button_Copy6_Click(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "PLANEYZ");
        }
         
         
        private void button_Copy7_Click(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "NONE");
        }
    }
}
