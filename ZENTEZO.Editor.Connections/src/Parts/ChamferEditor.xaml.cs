using System;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using System.Linq;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for ChamferEditor.xaml
    /// </summary>
    public partial class ChamberEditor : UserControl
    {
        object[] parentObjects;
        string propertyName;
        public object[] ParentObjects
        {
            get { return parentObjects; }
            set
            {
                parentObjects = value;
            }
        }
        public string PropertyName
        {
            get { return propertyName; }
            set
            {
                propertyName = value;
            }
        }

        /// <summary>
        /// The kinds of corner cut, in the order of the combo's items.
        /// </summary>
        static readonly Type[] chamfertypes = { typeof(ChamferNull), typeof(ChamferLinear), typeof(ChamferRadius), typeof(ChamferRadiusInverse) };

        /// <summary>
        /// The XAML x:Class names ChamberEditor, so a rename here must be matched in
        /// ChamferEditor.xaml or the partial class splits.
        /// </summary>
        public ChamberEditor()
        {
            InitializeComponent();
            combo_chamfertype.ItemsSource = chamfertypes.Select(t => t.Name.Substring("Chamfer".Length)).ToArray();
        }

        /// <summary>
        /// Edits the corner cut held by the named property of every object.
        /// </summary>
        public void SetData(object[] parentobjects, string propertyname)
        {
            this.parentObjects = parentobjects;
            this.propertyName = propertyname;
            SetMode();
        }

        /// <summary>
        /// Shows the kind the objects' cuts share (none when they differ) and the fields of that
        /// kind, bound to every cut of it.
        /// </summary>
        private void SetMode()
        {
            var chamfers = (parentObjects ?? new object[0]).Select(o => o?.GetType().GetProperty(propertyName)?.GetValue(o) as ChamferBase).ToArray();
            var types = chamfers.Select(c => c?.GetType() ?? typeof(ChamferNull)).Distinct().ToArray();
            issetchamferforslecteditemchamged = true;
            combo_chamfertype.SelectedIndex = types.Length == 1 ? Array.IndexOf(chamfertypes, types[0]) : -1;
            issetchamferforslecteditemchamged = false;

            var linear = chamfers.OfType<ChamferLinear>().ToArray();
            var round = chamfers.Where(c => c is ChamferRadius || c is ChamferRadiusInverse).ToArray();
            grid_linear.Visibility = linear.Length > 0 && linear.Length == chamfers.Length ? Visibility.Visible : Visibility.Collapsed;
            grid_round.Visibility = round.Length > 0 && round.Length == chamfers.Length ? Visibility.Visible : Visibility.Collapsed;
            if (grid_linear.Visibility == Visibility.Visible)
            {
                editor_dx.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ChamferLinear, float>(linear, c => c.dx).ToBinding());
                editor_dy.SetBinding(TextBox.TextProperty, this.GetPropertyValue<ChamferLinear, float>(linear, c => c.dy).ToBinding());
            }
            if (grid_round.Visibility == Visibility.Visible)
            {
                setpro = new MultiValueProperty("R", round) { UserdefaultValue = true };
                editor_r.SetBinding(TextBox.TextProperty, setpro.ToBinding());
            }
        }

        /// <summary>
        /// True only while SetMode sets the combo selection, marking that change as made by code
        /// rather than the user.
        /// </summary>
        bool issetchamferforslecteditemchamged;
        MultiValueProperty setpro;

        private Type GetChamferType()
        {
            return combo_chamfertype.SelectedIndex >= 0 ? chamfertypes[combo_chamfertype.SelectedIndex] : null;
        }

        /// <summary>
        /// This is wired from SelectionChanged in the XAML, so renaming it means editing that
        /// attribute too. Every object gets a new cut of the chosen kind.
        /// </summary>
        private void combo_chamfertype_Selected(object sender, SelectionChangedEventArgs e)
        {
            var type = GetChamferType();
            if (issetchamferforslecteditemchamged || parentObjects == null || propertyName == null || type == null)
                return;
            new MultiValueProperty(propertyName, parentObjects).SetPropertyValues(parentObjects.Select(o => Activator.CreateInstance(type)).ToArray());
            EditorServises.RequestRedraw(this, parentObjects);
            SetMode();
        }
    }
}
