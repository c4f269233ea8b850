/*
 * Edits the split settings of frame arrays. SetSource collects every SplitInfo from the given
 * containers and builds one MultiValueProperty per SplitInfo member over all of them. Each
 * property is handed to a named XAML element as both its Tag and its DataContext, and the
 * element's bindings do the editing. The getters read the properties back from those Tags. The
 * IsShow flags decide which picture options appear, but they only take effect when SetSource runs.
 * The two converters serve the XAML: one maps an int to a checked radio button, the other shows a
 * float array as semicolon-separated text.
 */
using System.Collections.Generic;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using FrameArray = ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace ZENTEZO.Editor.General
{
    /// <summary>
    /// Checks the radio button whose parameter equals the bound int. For example, value 2 with
    /// parameter "2" gives true. The value must be a boxed int for the cast.
    /// </summary>
    public class RadioButtonCheckedConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((int)value) == System.Convert.ToInt32(parameter);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only checking a button writes its parameter back. Unchecking returns DoNothing, so
            // the button that was just checked decides the value.
            if (value is bool isChecked && isChecked)
                return System.Convert.ToInt32(parameter);
            return Binding.DoNothing;
        }
    }


    /// <summary>
    /// Shows distances as text separated by semicolons, and reads such text back.
    /// </summary>
    public class FloatArrayTextConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Formats with the binding culture; for example, {1.5f, 2f} under the invariant
            // culture gives "1.5; 2". Anything that is not a float array shows as empty text.
            return value is float[] values ? string.Join("; ", values.Select(v => v.ToString(culture))) : string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // RemoveEmptyEntries drops empty pieces, so "1;;2;" gives two values and empty text
            // gives an empty array. A blank piece such as " " survives the split but fails to
            // parse. Any part that fails to parse returns DoNothing, which leaves the source
            // unchanged.
            var parts = ((string)value).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var values = new float[parts.Length];
            for (int i = 0; i < parts.Length; i++)
                if (!float.TryParse(parts[i].Trim(), System.Globalization.NumberStyles.Float, culture, out values[i]))
                    return Binding.DoNothing;
            return values;
        }
    }

    /// <summary>
    /// Interaction logic for SpliteEditor.xaml
    /// </summary>
    public partial class SpliteEditor : UserControl
    {
        public SpliteEditor()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Replaced by each SetSource call.
        /// </summary>
        FrameArray.SplitInfo[] splits = new FrameArray.SplitInfo[0];
        /// <summary>
        /// These flags are read only by handlechnages, which runs from SetSource, so they must be
        /// set before SetSource.
        /// </summary>
        bool isshowrealosizafi;
        bool isshowarcoptionpicture;
        bool isshowcaption;

        public MultiValueProperty SplitCountProperty
        {
            get
            {
                // Returns null when the named element is missing or has no property yet. The
                // setter does nothing in that case.
                return (FindName("numberofsplits") as FrameworkElement)?.Tag as MultiValueProperty;
            }
            set
            {
                var numberofsplits = FindName("numberofsplits") as FrameworkElement;
                if (numberofsplits != null)
                {
                    numberofsplits.Tag = value;
                    numberofsplits.DataContext = value;
                }
            }
        }
        public MultiValueProperty MaxDist
        {
            get
            {
                return (FindName("maxdistances") as FrameworkElement)?.Tag as MultiValueProperty;
            }
            set
            {
                var maxdistances = FindName("maxdistances") as FrameworkElement;
                if (maxdistances != null)
                {
                    maxdistances.Tag = value;
                    maxdistances.DataContext = value;
                }
            }
        }

        public MultiValueProperty RealDist
        {
            get
            {
                return (FindName("realdistances") as FrameworkElement)?.Tag as MultiValueProperty;
            }
            set
            {
                var realdistances = FindName("realdistances") as FrameworkElement;
                if (realdistances != null)
                {
                    realdistances.Tag = value;
                    realdistances.DataContext = value;
                }
            }
        }

        public MultiValueProperty Mode
        {
            get
            {
                return (FindName("comboBox") as FrameworkElement)?.Tag as MultiValueProperty;
            }
            set
            {
                var comboBox = FindName("comboBox") as FrameworkElement;
                if (comboBox != null)
                {
                    comboBox.Tag = value;
                    comboBox.DataContext = value;
                }
            }
        }
        public MultiValueProperty DistancesProperty
        {
            get
            {
                return (FindName("distances") as FrameworkElement)?.Tag as MultiValueProperty;
            }
            set
            {
                // The distances property also drives the picture grid's bindings.
                picturegrid.DataContext = value;
                var distances = FindName("distances") as FrameworkElement;
                if (distances != null)
                {
                    distances.Tag = value;
                    distances.DataContext = value;
                }
            }
        }
        public bool IsShowRealOr { get { return isshowrealosizafi; } set { isshowrealosizafi = value; } }
        public bool IsShowArcOptionPicture { get { return isshowarcoptionpicture; } set { isshowarcoptionpicture = value; } }
        public bool IsShowCaption { get { return isshowcaption; } set { isshowcaption = value; } }
        /// <summary>
        /// The split containers are the objects of the property.
        /// </summary>
        public void SetSource(MultiValueProperty property)
        {
            // Parent objects that do not contain split info are ignored. Redraws go to the
            // property's own refresh objects.
            SetSource(property.ParentObject.OfType<FrameArray.IcontainSplitInfo>().ToArray(), property.ParentObjectForRefresh);
        }


        void handlechnages()
        {

            // Each group is only ever made visible here. A false flag leaves the elements as the
            // XAML set them, and only picturegrid is hidden when both flags are false.
            if (isshowrealosizafi)
                label.Visibility = checkbox_real.Visibility = isshowrealosizafi ? Visibility.Visible : Visibility.Hidden;
            if (isshowarcoptionpicture)
            {
                radioproject.Visibility = radiounproject.Visibility = isshowarcoptionpicture ? Visibility.Visible : Visibility.Hidden;

                // With only the arc options shown, the radio group moves to a 90, 40, 90, 0
                // margin.
                if (isshowrealosizafi == false && isshowarcoptionpicture == true && FindName("radiogroup") is FrameworkElement radiogroup)
                    radiogroup.Margin = new Thickness(90, 40, 90, 0);
            }
            picturegrid.Visibility = (isshowrealosizafi || isshowarcoptionpicture) ? Visibility.Visible : Visibility.Hidden;
        }

        /// <summary>
        /// The given splits of the objects, which are made again after a change.
        /// </summary>
        public void SetSource(IEnumerable<FrameArray.SplitInfo> splits, object[] parentobjects)
        {
            // Null splits are dropped, and the rest are wrapped in one container so the main
            // overload handles them like any other source. When parentobjects is null, refreshes
            // fall back to that wrapper.
            SetSource(new FrameArray.IcontainSplitInfo[] { new SplitList { SplitInfos = splits.Where(s => s != null).ToArray() } }, parentobjects);
        }

        class SplitList : FrameArray.IcontainSplitInfo
        {
            public FrameArray.SplitInfo[] SplitInfos { get; set; }
        }

        public void SetSource(FrameArray.IcontainSplitInfo[] splitinfoscontains, object[] parentobvjectforrefresh = null)
        {
            // Flattens all containers; for example, containers holding 3 and 2 splits give 5
            // splits, and each property below covers all 5.
            this.splits = splitinfoscontains.SelectMany(a => a.SplitInfos).ToArray();
            // With no splits, the earlier properties stay in place and the visibility flags are
            // not applied.
            if (splits.Length == 0) return;
            // Each SplitInfo value becomes its own property over all the splits.
            SplitCountProperty = new MultiValueProperty(nameof(FrameArray.SplitInfo.N), splits);
            RealDist = new MultiValueProperty(nameof(FrameArray.SplitInfo.IsRealDistance), splits);
            Mode = new MultiValueProperty(nameof(FrameArray.SplitInfo.LinearProjectOnCurve), splits);
            DistancesProperty = new MultiValueProperty(nameof(FrameArray.SplitInfo.DistanceRatio), splits) { UserdefaultValue = true };
            // After a change, the containers (or the given objects) are rebuilt.
            var refresh = parentobvjectforrefresh ?? splitinfoscontains;
            foreach (var property in new[] { SplitCountProperty, RealDist, Mode, DistancesProperty })
                property.ParentObjectForRefresh = refresh;
            handlechnages();
        }

        /// <summary>
        /// Redraws the objects named in the change info.
        /// </summary>
        private void distance_onreload(PropertyCahngedInfo o)
        {
            EditorServises.RequestRedraw(this, o.ParentObjects);
        }

        /// <summary>
        /// Requires a SetSource call with at least one split, since DistancesProperty is null until
        /// then.
        /// </summary>
        public float[] Distances
        {
            get
            {
                return DistancesProperty.GetValue<float[]>();
            }
            set
            {
                DistancesProperty.SetValue(value);
            }
        }
    }
}
