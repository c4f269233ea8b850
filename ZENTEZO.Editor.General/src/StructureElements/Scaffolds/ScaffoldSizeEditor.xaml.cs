/*
 * Fills the size panel for both scaffold kinds: each SetData overload hands its scaffolds'
 * vertical and length splits to SetSplits and binds the direction checkbox, and the ScaffoldH
 * overload also binds the brace checkbox. SetSplits is static and takes the controls as arguments,
 * so the flange scaffold panel reuses it with its own controls. The length split is shown only
 * while the non-uniform distance flag reads true, and it follows later changes of that flag.
 */
using System.Linq;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows;
using ZENTEZO.Structures.FrameArray;
using System.Windows.Controls;
using System.Security.Cryptography;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    public partial class ScaffoldSizeEditor : UserControl
    {
        public ScaffoldSizeEditor()
        {
            InitializeComponent();
        }
        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            SetSplits(this, splitvertical, splitlength, checkbox_nonuniform, objects, objects.Select(o => o.VerticalSplit), objects.Select(o => o.LengthSplit));
            checkbox_yöndeğiştir.DataContext = new MultiValueProperty(nameof(ScaffoldsH_Eski.Yondeğiştir), objects);
        }

        public void SetData(params ScaffoldH[] objects)
        {
            SetSplits(this, splitvertical, splitlength, checkbox_nonuniform, objects, objects.Select(o => o.VerticalSplit), objects.Select(o => o.LengthSplit));
            checkbox_yöndeğiştir.DataContext = new MultiValueProperty(nameof(ScaffoldH.Yondeğiştir), objects);
            // The verticals' braces lined up with the columns' offsets.
            checkbox_dikmecaprazhiza.DataContext = new MultiValueProperty(nameof(ScaffoldH.IsBraceOfsetSameWithColumn), objects);
        }

        /// <summary>
        /// The vertical split and, while the distances are not uniform, the length split of the
        /// scaffolds; the scaffolds are made again after a change.
        /// </summary>
        internal static void SetSplits(FrameworkElement editor, SpliteEditor splitvertical, SpliteEditor splitlength, CheckBox checkbox_nonuniform, object[] scaffolds, IEnumerable<SplitInfo> verticals, IEnumerable<SplitInfo> lengths)
        {
            splitvertical.SetSource(verticals, scaffolds);
            splitlength.SetSource(lengths, scaffolds);
            var nonuniform = new MultiValueProperty(nameof(ScaffoldBase.IsNonUniformDistance), scaffolds);
            checkbox_nonuniform.DataContext = nonuniform;
            // Hidden, unlike Collapsed, keeps the editor's space in the layout; any value other
            // than a boxed true hides it.
            splitlength.Visibility = Equals(nonuniform.Value, true) ? Visibility.Visible : Visibility.Hidden;
            // Dispatcher.Invoke runs the update on the editor's UI thread, so a change raised on
            // another thread can still reach the control.
            nonuniform.ValueChanged += o => editor.Dispatcher.Invoke(() => splitlength.Visibility = Equals(nonuniform.Value, true) ? Visibility.Visible : Visibility.Hidden);
        }

        private void Editor1_Changed(PropertyCahngedInfo o)
        {
        }

        private void Editor_max_Changed()
        {
        }
    }
}
