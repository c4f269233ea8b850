/*
 * Edits one direction of linear bolt or anchor patterns: start offset, end offset, the distances
 * between bolts and the alignment. SetData fills the boxes while isloading is set and puts into
 * each box's Tag the name of the bolt member that box edits for the chosen direction. writeback is
 * hooked to the boxes' LostFocus and the combo's SelectionChanged when the control loads. It reads
 * that Tag, sets the member on every pattern by reflection, calls UpdateDistances on each pattern,
 * raises PropertyChangedEvent and requests a redraw. Until SetData has stored patterns, edits
 * write nothing.
 */
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Shapes;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections;
using ZENTEZO.Editor.General;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltLinearPatternEditor.xaml
    /// </summary>
    public partial class LinearPatternEditor : UserControl
    {
        /// <summary>
        /// The setters only store the value; they change no control themselves.
        /// </summary>
        Visibility isenablePatternType, isenableStartOfset, isenableEndOfset;
        MultiValueProperty DistancesProperty;
        Direction direction = Direction.HORIZONTAL;
        /// <summary>
        /// The patterns being edited, shared by SetData, writeback and BoltLinears. writeback does
        /// nothing while this is null or empty.
        /// </summary>
        ILinearBoltAnchor[] boltbostsLinear;

        public LinearPatternEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combo's lambda passes the combo itself as sender, so writeback can tell it apart
        /// from the text boxes by comparing it with aling_combo.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            editor_startofset.LostFocus += writeback;
            editor_endofset.LostFocus += writeback;
            editor_distance.LostFocus += writeback;
            aling_combo.SelectionChanged += (o, a) => writeback(aling_combo, a);
        }
        public Visibility IsEnablePatternType
        {
            set
            {
                isenablePatternType = value;


            }
            get
            {
                return isenablePatternType;
            }
        }
        public Visibility IsEnableStartOfset
        {
            set
            {
                isenableStartOfset = value;
            }
            get
            {
                return isenableStartOfset;
            }
        }
        public Visibility IsEnableEndOfset
        {
            set
            {
                isenableEndOfset = value;
            }
            get
            {
                return isenableEndOfset;
            }
        }




        public Direction Direction
        {
            get { return direction; }

            set { direction = value; }
        }




        public void SetData(ILinearBoltAnchor[] bolts, Direction direction)
        {
            // Null or empty input leaves the editor as it was. Direction and the patterns are
            // stored before the distances check below, so a first pattern with null distances
            // still replaces them but leaves the boxes unchanged.
            if (bolts == null || bolts.Length == 0)
                return;

            this.Direction = direction;
            this.boltbostsLinear = (bolts);

            float[] arrdistance = getdistances(bolts[0]);

            if (arrdistance == null)
                return;
            this.DistancesProperty = new MultiValueProperty(direction == Direction.VERTICAL ? "Distances2" : "Distances1", bolts);

            // When the bolts differ, nothing is shown. Otherwise each distance is written with two
            // decimals and a trailing comma, e.g. 70 and 80 give "70.00,80.00,". getvalues skips
            // the empty last part.
            isloading = true;
            var texts = bolts.Select(b => distancetext(getdistances(b))).Distinct().ToArray();
            this.editor_distance.Text = texts.Length == 1 ? texts[0] : "";

            bool vertical = direction == Direction.VERTICAL;
            // Offsets and alignment come from the first pattern only and are shown with two
            // decimals, so 35 shows as "35.00".
            this.editor_startofset.Text = (vertical ? boltbostsLinear[0].eDir2Start : boltbostsLinear[0].eDir1Start).ToString("f2");
            this.editor_endofset.Text = (vertical ? boltbostsLinear[0].eDir2End : boltbostsLinear[0].eDir1End).ToString("f2");
            this.aling_combo.ItemsSource = Enum.GetValues(typeof(LinearPatternAlingment));
            // Setting SelectedValue raises SelectionChanged. Because isloading is still true here,
            // writeback returns at once and loading writes nothing back.
            this.aling_combo.SelectedValue = vertical ? boltbostsLinear[0].Dir2Alingment : boltbostsLinear[0].Dir1Alingment;
            isloading = false;

            this.IsEnablePatternType = Visibility.Visible;
            this.IsEnableStartOfset = Visibility.Visible;
            this.IsEnableEndOfset = Visibility.Visible;
            // Each Tag must match a property name on the bolt type, because writeback looks it up
            // with GetProperty. Diagonal sets no labels or tags here.
            switch (direction)
            {
                case Direction.HORIZONTAL:
                    label1.Content = "H_S0";
                    editor_startofset.Tag = "eDir1Start";
                    label3.Content = "H_E0";
                    editor_endofset.Tag = "eDir1End";
                    label2.Content = "H_D";
                    editor_distance.Tag = "Distances1";
                    aling_combo.Tag = "Dir1Alingment";


                    break;
                case Direction.VERTICAL:
                    label1.Content = "V_S0";
                    editor_startofset.Tag = "eDir2Start";
                    label3.Content = "V_E0";
                    editor_endofset.Tag = "eDir2End";
                    label2.Content = "V_D";
                    editor_distance.Tag = "Distances2";
                    aling_combo.Tag = "Dir2Alingment";


                    break;
                case Direction.DIAGONAL:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the bolts in the direction set on the editor (its Direction, set in the XAML).
        /// </summary>
        public void Init(ILinearBoltAnchor[] bolts)
        {
            SetData(bolts, Direction);
        }

        public void SetSource(ILinearBoltAnchor bolt)
        {
            if (bolt != null)
                SetData(new[] { bolt }, Direction);
        }

        /// <summary>
        /// The bolt group of each owner, read with the selector: editor.SetSource(c => c.Bolt, owners).
        /// </summary>
        public void SetSource<T>(Func<T, ILinearBoltAnchor> bolt, params T[] owners)
        {
            // Owners whose selector returns null are dropped. If none remain, SetData gets an
            // empty array and changes nothing.
            SetData(owners.Select(bolt).Where(b => b != null).ToArray(), Direction);
        }

        /// <summary>
        /// True locks the editor (the bolts' layout in this direction follows another setting).
        /// </summary>
        public bool CanNotSetting
        {
            get { return !IsEnabled; }
            set { IsEnabled = !value; }
        }

        /// <summary>
        /// When set, the editor shows the bolts given to it as its DataContext.
        /// </summary>
        public bool InstallEditors
        {
            get { return installeditors; }
            set
            {
                // The guard keeps the DataContextChanged handler from being added twice. Setting
                // false later only clears the flag and leaves the handler attached.
                if (installeditors == value)
                    return;
                installeditors = value;
                // A DataContext that is not a collection gives null, and one with no bolts gives
                // an empty array; SetData ignores both.
                if (value)
                    DataContextChanged += (o, e) => SetData((e.NewValue as IEnumerable)?.OfType<ILinearBoltAnchor>().ToArray(), Direction);
            }
        }
        bool installeditors;
        bool isloading;

        /// <summary>
        /// Raised after a value typed into the editor has been written to the bolts.
        /// </summary>
        public event PropertyChangedDelegate PropertyChangedEvent;

        string distancetext(float[] distances)
        {
            StringBuilder sb = new StringBuilder();
            // Null distances give an empty string.
            foreach (var d in distances ?? new float[0])
            {
                sb.Append(d.ToString("f2"));
                sb.Append(",");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the edited box to every bolt (its Tag names the bolt member), rebuilds the bolts
        /// and tells the listeners.
        /// </summary>
        void writeback(object sender, RoutedEventArgs e)
        {
            // Changes are ignored while SetData is filling the boxes, before any patterns are set,
            // or when they come from a control without a string Tag.
            if (isloading || boltbostsLinear == null || boltbostsLinear.Length == 0)
                return;
            var box = sender as Control;
            var member = box?.Tag as string;
            if (member == null)
                return;
            object value;
            if (member.StartsWith("Distances"))
            {
                var distances = getvalues();
                value = distances;
                foreach (var b in boltbostsLinear)
                {
                    // The bolt count is one more than the distance count, so "70,80" gives two
                    // distances and sets N1 or N2 to 3.
                    if (member == "Distances1") b.N1 = distances.Length + 1; else b.N2 = distances.Length + 1;
                }
            }
            else if (box == aling_combo)
                value = aling_combo.SelectedValue;
            else
            {
                float number;
                // Text that is not a number leaves the bolts unchanged. Parsing follows the
                // current culture.
                if (!float.TryParse(((TextBox)box).Text, out number))
                    return;
                value = number;
            }
            var property = new MultiValueProperty(member, boltbostsLinear);
            // Old values are read before any bolt is changed. The new values repeat the same
            // single value once per pattern.
            var info = new PropertyCahngedInfo(property) { PropertyName = member, ParentObjects = boltbostsLinear, OldValue = property.getvalues() };
            info.setNewvalues(boltbostsLinear.Select(b => value).ToArray(), boltbostsLinear.Length);
            foreach (var b in boltbostsLinear)
            {
                // The member is found by the Tag's name at run time. A Tag naming no property
                // makes GetProperty return null, and this line then throws NullReferenceException.
                b.GetType().GetProperty(member).SetValue(b, value, null);
                b.UpdateDistances();
            }
            // Listeners are told only after every pattern is updated; the event may have no
            // subscribers.
            PropertyChangedEvent?.Invoke(info);
            EditorServises.RequestRedraw(this, boltbostsLinear);
        }

        float[] getvalues()
        {
            // Parts that fail to convert, such as the empty part after a trailing comma or a word,
            // are skipped, so "70.00,80.00," gives 70 and 80. Conversion follows the current
            // culture.
            if (editor_distance.Text.Trim().Length == 0)
                return new float[] { };
            var c = editor_distance.Text.Split(',');
            List<float> la = new List<float>();
            foreach (var t in c)
            {
                try
                {
                    la.Add((float)Convert.ToDouble(t.Trim()));
                }
                catch (Exception e)
                {

                    continue;
                }
            }
            if (la.Count == 0)
            {
                return new float[] { };
            }
            return la.ToArray();

        }

        private void PropertyChangedsingle(Structures.Usermakros.PropertyCahngedInfo info)
        {
        }

        public ILinearBoltAnchor[] BoltLinears
        {
            // Setting the patterns here refreshes no box.
            set
            {
                boltbostsLinear = value;
            }
            get { return boltbostsLinear; }
        }

        public float[] Distances
        {
            set
            {
                // The setter shows only the first value, so {70, 80} shows "70", while the getter
                // parses the whole box.
                if (value == null || value.Length == 0)
                {
                    this.editor_distance.Text = "";
                }
                else
                {
                    this.editor_distance.Text = value[0].ToString();
                }
            }
            get
            {
                return getvalues();
            }
        }


        float[] getdistances(ILinearBoltAnchor boltanchor)
        {
            // Diagonal, or any other direction, falls back to the values parsed from the distance
            // box.
            switch (this.Direction)
            {
                case Direction.HORIZONTAL:
                    return boltanchor.Distances1;
                case Direction.VERTICAL:
                    return boltanchor.Distances2;

            }
            return getvalues();
        }
    }

    public enum Direction
    {
        HORIZONTAL, VERTICAL, DIAGONAL
    }






}
