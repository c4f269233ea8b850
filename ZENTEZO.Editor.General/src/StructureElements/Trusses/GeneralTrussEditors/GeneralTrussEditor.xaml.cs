/*
 * Shows one truss or chord in a composite panel. The overloads set the first element as
 * DataContext. The chord overload that takes parent objects hands the chord's top and bottom
 * chords and its four web parts to their own sub-editors.
 */
namespace ZENTEZO.Editor.StructureElements.Trusses.GeneralTrussEditors
{
    using ZENTEZO.Editor.General;
    using ZENTEZO.Structures.Sections;
    using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Interop;

    /// <summary>
    /// Interaction logic for GeneralTrussEditor.xaml
    /// </summary>
    public partial class GeneralTrussEditor : UserControl
    {
        /// <summary>
        /// Constructor of the class,
        /// </summary>
        public GeneralTrussEditor()
        {

            this.InitializeComponent();
        }
        /// <summary>
        /// Set by the one-argument overloads. The overload taking parent objects leaves it
        /// unchanged.
        /// </summary>
        GeneralTruss[] Generaltruss;
        object[] controlparentobjects;

        /// <summary>
        /// Needs at least one element, because truses[0] throws on an empty array. Only the first
        /// truss drives the bindings.
        /// </summary>
        public void setdata(GeneralTruss[] truses)
        {
            this.DataContext = truses[0];
            this.Generaltruss = truses;
        }

        /// <summary>
        /// The array can be stored in the GeneralTruss[] field, which shows that TrusGeneralChord
        /// is a GeneralTruss.
        /// </summary>
        public void setdata(TrusGeneralChord[] truses)
        {
            this.DataContext = truses[0];
            this.Generaltruss = truses;
        }

        /// <summary>
        /// Goes through Refresh and so never stores the array in Generaltruss.
        /// </summary>
        public void setdata(TrusGeneralChord[] truses, object[] parentrefreshobjects)
        {
            this.Refresh(truses, parentrefreshobjects);
        }

        private void Refresh(TrusGeneralChord[] o, object[] s)
        {
            // A null array, or one holding more than one chord, leaves the panel showing whatever
            // it showed before. Only a single selection is wired.
            if (o != null && o.Length == 1)
            {
                this.DataContext = o[0];
                // Both group boxes get their height from the chord's SectionHeight; the binding
                // turns the float into the double HeightProperty holds.
                this.group_topchord.SetBinding(HeightProperty, new Binding() { Source = o[0], Path = new PropertyPath(nameof(TrusGeneralChord.SectionHeight)), Mode = BindingMode.OneWay });
                this.group_bottomchord.SetBinding(HeightProperty, new Binding() { Source = o[0], Path = new PropertyPath(nameof(TrusGeneralChord.SectionHeight)), Mode = BindingMode.OneWay });
                // The chord editors get the truss itself, while the part editors below get s
                // instead.
                this.editor_topchord.SetData(new[] { o[0].generaltopchord }, o);
                this.editor_bottomchord.SetData(new[] { o[0].generalbottomchord }, o);
                // For the four web parts, each sub-editor wraps its part in a one-element array.
                this.editor_dikme.setdata(new[] { o[0].Dikme }, s);
                this.editor_diagonal.setdata(new[] { o[0].Diagonal }, s);
                this.editor_xbrace.setdata(new[] { o[0].Capraz }, s);
                this.editor_zigzag.setdata(new[] { o[0].Zigzag }, s);
            }
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {

        }
    }
}
