/*
 * Edits the six restraint directions of an array of finite-element node restraints through six
 * check boxes. Assigning Restraints builds one MultiValueProperty per direction over the whole
 * array and copies their values into the boxes, with isset muting the box events that copying
 * raises. Ticking or clearing a box writes that direction to every restraint. Four buttons change
 * the restraints in place through PlaneManipulator and then reassign the same array to rebuild the
 * properties and boxes.
 */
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
        private FiniteElements.NodeRestraint[] restraints;

        public NodeRestraintEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only while the boxes are being filled from the properties, so the Checked and
        /// Unchecked events those writes raise do not write back.
        /// </summary>
        bool isset;

        /// <summary>
        /// Wired to both Checked and Unchecked of all six boxes: the box's direction is written to
        /// every restraint.
        /// </summary>
        private void checkBox_Checked(object sender, RoutedEventArgs e)
        {
            // Dx is null until Restraints has been given a non-empty array. The six properties are
            // made together, so checking one suffices.
            if (isset || Dx == null) return;
            var box = (CheckBox)sender;
            // A sender other than checkBox1 to checkBox5 falls through to Rz.
            var property = box == checkBox1 ? Dx : box == checkBox2 ? Dy : box == checkBox3 ? Dz : box == checkBox4 ? Rx : box == checkBox5 ? Ry : Rz;
            // IsChecked is a nullable bool, and comparing with true turns the undetermined state
            // into false.
            property.Value = box.IsChecked == true;
        }

        /// <summary>
        /// Setting the restraints makes one property per direction and shows them in the boxes.
        /// </summary>
        public FiniteElements.NodeRestraint[] Restraints
        {
            get => restraints;
            set
            {
                restraints = value;
                // On null or empty input, the previous six properties and box states are left as
                // they were.
                if (value == null || value.Length == 0) return;
                Dx = new MultiValueProperty("Dx", value);
                Dy = new MultiValueProperty("Dy", value);
                Dz = new MultiValueProperty("Dz", value);
                Rx = new MultiValueProperty("Rx", value);
                Ry = new MultiValueProperty("Ry", value);
                Rz = new MultiValueProperty("Rz", value);
                // The argument is not read; null just triggers a refresh of the boxes.
                MultiValueProperty_PropertyChanged(null);
            }
        }

        /// <summary>
        /// Copies the six restraint values into the boxes; a direction the restraints differ in
        /// shows as undetermined.
        /// </summary>
        private void MultiValueProperty_PropertyChanged(PropertyCahngedInfo o)
        {
            isset = true;
            checkBox1.IsChecked = Dx.IsMulti ? null : Dx.GetValue<bool>();
            checkBox2.IsChecked = Dy.IsMulti ? null : Dy.GetValue<bool>();
            checkBox3.IsChecked = Dz.IsMulti ? null : Dz.GetValue<bool>();
            checkBox4.IsChecked = Rx.IsMulti ? null : Rx.GetValue<bool>();
            checkBox5.IsChecked = Ry.IsMulti ? null : Ry.GetValue<bool>();
            checkBox6.IsChecked = Rz.IsMulti ? null : Rz.GetValue<bool>();
            isset = false;
        }

        public MultiValueProperty Dx { get; set; }
        public MultiValueProperty Dy { get; set; }
        public MultiValueProperty Dz { get; set; }
        public MultiValueProperty Rx { get; set; }
        public MultiValueProperty Ry { get; set; }
        public MultiValueProperty Rz { get; set; }

        public MultiValueProperty SpeedRestraintValue { get; set; }

        /// <summary>
        /// Reassigning the same array rebuilds the six properties from the restraints AddPlane just
        /// changed and refreshes the boxes.
        /// </summary>
        private void button_Copy5_Click(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "PLANEXY");
            Restraints = restraints;
        }
         
         
        private void button_Copy5_Click_1(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "PLANEXZ");
            Restraints = restraints;
        }
         
         
        private void button_Copy6_Click(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "PLANEYZ");
            Restraints = restraints;
        }
         
         
        private void button_Copy7_Click(object o, RoutedEventArgs s)
        {
            PlaneManipulator.AddPlane(restraints, "NONE");
            Restraints = restraints;
        }
    }

    /// <summary>
    /// Restraints of a plane model: the directions out of the plane are fixed; NONE frees all.
    /// </summary>
    public static class PlaneManipulator
    {
        /// <summary>
        /// Example: PLANEXY sets Dz, Rx and Ry to true on each restraint and leaves Dx, Dy and Rz
        /// unchanged. A null array does nothing.
        /// </summary>
        public static void AddPlane(FiniteElements.NodeRestraint[] restraints, string plane)
        {
            if (restraints == null) return;
            foreach (var r in restraints)
            {
                switch (plane)
                {
                    case "PLANEXY": r.Dz = r.Rx = r.Ry = true; break;
                    case "PLANEXZ": r.Dy = r.Rx = r.Rz = true; break;
                    case "PLANEYZ": r.Dx = r.Ry = r.Rz = true; break;
                    // Any string besides the three plane names, not only NONE, clears all six
                    // directions.
                    default: r.Dx = r.Dy = r.Dz = r.Rx = r.Ry = r.Rz = false; break;
                }
            }
        }
    }
}
