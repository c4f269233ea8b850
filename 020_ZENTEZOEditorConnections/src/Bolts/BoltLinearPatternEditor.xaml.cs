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
using System.Xml.Serialization;

namespace ZENTEZO.Editor.Connections.Bolts
{
    /// <summary>
    /// Interaction logic for BoltLinearPatternEditor.xaml
    /// </summary>
    public partial class LinearPatternEditor : UserControl
    {
        Visibility isenablePatternType, isenableStartOfset, isenableEndOfset;
        MultiValueProperty DistancesProperty;
        Direction direction = Direction.HORIZONTAL;
        ILinearBoltAnchor[] boltbostsLinear;

        public LinearPatternEditor()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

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




        /// <summary>
        /// A null or empty bolt array returns before Direction is set, so the panel keeps its
        /// earlier state.
        /// </summary>
        public void SetData(ILinearBoltAnchor[] bolts, Direction direction)
        {
            if (bolts == null || bolts.Length == 0)
                return;

            // Direction must be set before getdistances, which picks the X or Y distribution from
            // it.
            this.Direction = direction;
            // getdistances reads this field instead of its argument, so it must be assigned first.
            this.boltbostsLinear = (bolts);

            float[] arrdistance = getdistances(bolts[0]);

            // Without a distribution for this direction nothing is shown, no handler is added, and
            // labels and tags stay unset.
            if (arrdistance == null)
                return;
            this.DistancesProperty = new MultiValueProperty( bolts, PropertyType.LINEARDISTANCE);
            float[] distances = DistancesProperty.GetValue(0).ToArray();
            StringBuilder sb = new StringBuilder();

            
            // When the bolts differ, the shared multi-value text is shown as it is. Otherwise each
            // distance is written with two decimals and a trailing comma, e.g. 70 and 80 give
            // "70.00,80.00,". getvalues skips the empty last part.
            if (DistancesProperty.MultiValue)
            {
              
                this.editor_distance.Text = DistancesProperty.Values[0];


            }
            else
            {
                for (int i = 0; i < distances.Length; i++)
                {
                    sb.Append(distances[i].ToString("f2"));
                    sb.Append(",");
                }
                this.editor_distance.Text = sb.ToString();
            }


            DistancesProperty.PropertyChangedGeneric += PropertyChangedsingle;
            // Offsets and the distribution type are taken only from the first bolt, even when
            // several are edited.
            this.editor_startofset.Text = boltbostsLinear[0].EdgeDistanceStart.ToString("f2");
            this.editor_endofset.Text = boltbostsLinear[0].EdgeDistanceEnd.ToString("f2");
            this.aling_combo.ItemsSource = boltbostsLinear[0].BoltDistributionDetail.AvailableDistributionType;
            this.aling_combo.SelectedValue = boltbostsLinear[0].BoltDistributionDetail.SelectedType;






            this.IsEnablePatternType = Visibility.Visible;
            this.IsEnableStartOfset = Visibility.Visible;
            this.IsEnableEndOfset = Visibility.Visible;
            // Tags tell the shared property code which property each box edits. DIAGONAL sets no
            // labels or tags.
            switch (direction)
            {
                case Direction.HORIZONTAL:
                    label1.Content = "H_S0";
                    editor_startofset.Tag = ZENTEZO.Structures.Usermakros.PropertyType.H_STARTOFSET;
                    label3.Content = "H_E0";
                    editor_endofset.Tag = ZENTEZO.Structures.Usermakros.PropertyType.H_ENDOFSET;
                    label2.Content = "H_D";
                    editor_distance.Tag = ZENTEZO.Structures.Usermakros.PropertyType.H_DISTANCE;


                    break;
                case Direction.VERTICAL:
                    label1.Content = "V_S0";
                    editor_startofset.Tag = ZENTEZO.Structures.Usermakros.PropertyType.V_STARTOFSET;
                    label3.Content = "V_E0";
                    editor_endofset.Tag = ZENTEZO.Structures.Usermakros.PropertyType.V_ENDOFSET;
                    label2.Content = "V_D";
                    editor_distance.Tag = ZENTEZO.Structures.Usermakros.PropertyType.V_DISTANCE;


                    break;
                case Direction.DIAGONAL:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Parses comma-separated distances and skips parts that do not convert, e.g. "50,x,60"
        /// gives 50 and 60. Parsing follows the current culture's number format.
        /// </summary>
        float[] getvalues()
        {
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
            set
            {
                boltbostsLinear = value;
            }
            get { return boltbostsLinear; }
        }

        /// <summary>
        /// The setter shows only the first value; setting {50,60} reads back as {50}.
        /// </summary>
        public float[] Distances
        {
            set
            {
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


        /// <summary>
        /// Returns null when the selected axis has no distribution, which makes SetData stop. For
        /// DIAGONAL the current text box values are used.
        /// </summary>
        float[] getdistances(ILinearBoltAnchor boltanchor)
        {
            switch (this.Direction)
            {
                case Direction.HORIZONTAL:
                    if (boltbostsLinear[0].XDistribution == null)
                        return null;
                    return boltbostsLinear[0].XDistribution;
                case Direction.VERTICAL:
                    if (boltbostsLinear[0].YDistribution == null)
                        return null;
                    return boltbostsLinear[0].YDistribution;

            }
            return getvalues();
        }
    }

    public enum Direction
    {
        HORIZONTAL, VERTICAL, DIAGONAL
    }






}
