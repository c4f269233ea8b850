/*
 * Shows the linear pattern settings of a set of bolts along one axis. SetData stores the bolts and
 * the axis, then binds the alignment combo box to the first bolt's X or Y start alignment. The
 * control is its own DataContext. The visibility properties show or hide fixed labels, and
 * Distances reads every bolt's offset along the stored axis.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ZENTEZO.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for LinearPatternEditor.xaml
    /// </summary>
    public partial class LinearPatternEditor : UserControl
    {
        #region Private Fields

        private Visibility _isEnablePatternType = Visibility.Visible;
        private Visibility _isEnableStartOfset = Visibility.Visible;
        private Visibility _isEnableEndOfset = Visibility.Visible;
        private Direction _direction = Direction.X;
        private ILinearBoltAnchor[] _boltLinears;

        #endregion

        #region Constructors

        public LinearPatternEditor()
        {
            InitializeComponent();
            // Bindings in the XAML that name no source resolve against this control's own
            // properties.
            this.DataContext = this;
        }
        #endregion

        #region Private Methods

        private void _Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The setter updates label3 directly; the stored value only serves the getter.
        /// </summary>
        public Visibility IsEnablePatternType
        {
            get => _isEnablePatternType;
            set
            {
                _isEnablePatternType = value;
                label3.Visibility = value;
            }
        }
        /// <summary>
        /// Shows or hides label1 and the alignment combo box together.
        /// </summary>
        public Visibility IsEnableStartOfset
        {
            get => _isEnableStartOfset;
            set
            {
                _isEnableStartOfset = value;
                label1.Visibility = value;
                aling_combo.Visibility = value;
            }
        }
        public Visibility IsEnableEndOfset
        {
            get => _isEnableEndOfset;
            set
            {
                _isEnableEndOfset = value;
                label2.Visibility = value;
            }
        }
        /// <summary>
        /// Changing this switches the axis Distances reads at once, but the combo box stays bound
        /// to the old axis until SetData runs again.
        /// </summary>
        public Direction Direction
        {
            get => _direction;
            set => _direction = value;
        }
        /// <summary>
        /// Direction.X binds to StartOffset_AlingX, and any other value, including Direction.Y,
        /// binds to StartOffset_AlingY. The path always names index 0, so only the first bolt's
        /// alignment is shown.
        /// </summary>
        public void SetData(ILinearBoltAnchor[] bolts, Direction direction)
        {
            this._direction = direction;
            // The bolts are set first: the binding reads them once, as it is made.
            BoltLinears = bolts;
            //Bind
            aling_combo.SetBinding(ComboBox.SelectedValueProperty,
             new Binding(direction == Direction.X ? "BoltLinears[0].StartOffset_AlingX" : "BoltLinears[0].StartOffset_AlingY") { Source = this });
        }

        private void _OnUserEditorDataChanged(PropertyCahngedInfo o)
        {
        }

        public ILinearBoltAnchor[] BoltLinears
        {
            get => _boltLinears;
            set => _boltLinears = value;
        }
        /// <summary>
        /// The getter recomputes the array from the bolts on every read.
        /// </summary>
        public float[] Distances { get => GetDistances(); set => value = value; }

        /// <summary>
        /// Offsets of all bolts along the editor's direction
        /// </summary>
        /// <returns></returns>
        private float[] GetDistances()
        {
            // E.g. with Direction.X and two bolts whose Offset_X values are 50 and 120, the result
            // is {50, 120}. BoltLinears must be set before this is read.
            return _direction == Direction.X
                ? BoltLinears.Select(p => p.Offset_X.Value).ToArray()
                : BoltLinears.Select(p => p.Offset_Y.Value).ToArray();
        }

        /// <summary>
        /// Offset of a single bolt along the editor's direction
        /// </summary>
        /// <returns></returns>
        private float[] GetDistance(ILinearBoltAnchor o)
        {
            // Uses the same axis choice as GetDistances, but for one bolt, returned as a
            // one-element array.
            return _direction == Direction.X
                ? new float[] { o.Offset_X.Value }
                : new float[] { o.Offset_Y.Value };
        }
        #endregion

       
    }
}
