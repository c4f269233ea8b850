/*
 * Lets the user pick a connection type for one or more connection linkers with a combo box, and
 * writes the choice back through one multi-value property. Links set through SetData or the Links
 * property fill the combo and bind the property at once. The Loaded handler runs the same setup
 * again once the control is in the tree. The combo's selection and the property follow each other
 * both ways, with a guard that stops an echoed selection from writing the same value back.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections
{
    /// <summary>
    /// Interaction logic for ConnetionSelector.xaml
    /// </summary>
    public partial class ConnetionSelector : UserControl
    {
        /// <summary>
        /// The linkers being edited; when this is null or empty, setup leaves the combo as it was.
        /// </summary>
        ZENTEZO.Structures.Connections.ConnectionTypeLinker[] links;
        ZENTEZO.Structures.Usermakros.MultiValueProperty property;

        public ConnetionSelector()
        {
            InitializeComponent();
            combo.SelectionChanged += combo_SelectionChanged;
            Loaded += UserControl_Loaded;
        }


        /// <summary>
        /// Links may be set before the control loads, so setup runs again here with the loaded
        /// combo.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (links != null)
                setup();
        }

        public void SetData(ZENTEZO.Structures.Connections.ConnectionTypeLinker link)
        {
            SetData(new ZENTEZO.Structures.Connections.ConnectionTypeLinker[] { link });

        }

        public void SetData(ZENTEZO.Structures.Connections.ConnectionTypeLinker[] links)
        {
            Links = links;
        }

        public ZENTEZO.Structures.Connections.ConnectionTypeLinker[] Links { get { return links; }
            set{ links = value;
                setup(); } }

        private void setup()
        {
            if (links == null)
                return;

            if (links.Length == 0)
                return;
            // Clearing the selection before the items change keeps the old choice out of the new
            // list; the null selection this raises is ignored by the change handler.
            combo.SelectedIndex = -1;


            // The combo lists the connection types the first linker allows; the linkers' current
            // types are joined into one property, so a choice is written to all of them.
            combo.ItemsSource = links[0].ConnectionTypes;
            ContipProperty = links.GetElementObjects(x => x.ConnectionType);
        }

        private void combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Setting ContipProperty moves the selection too, so the equality test stops that echo
            // from writing the same value back to every linker.
            if (property != null && combo.SelectedItem != null && !Equals(property.Value, combo.SelectedItem))
                property.Value = combo.SelectedItem;
        }

        /// <summary>
        /// Property for connection type
        /// </summary>
        public ZENTEZO.Structures.Usermakros.MultiValueProperty ContipProperty
        {
            get { return property; }
            set
            {
                property = value;
                if (property != null)
                {

                    // This raises combo_SelectionChanged, and the Equals check there makes it a
                    // no-op.
                    combo.SelectedItem = property.Value;
                     
                }
            }
           
        }
        
    }
}
