using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Editor.StructureElements.Trusses.Sizers;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussSizeEditor.xaml
    /// </summary>
    public partial class TrussSizeEditor : UserControl
    {
        Truss[] makaslar;
        public TrussSizeEditor()
        {
            InitializeComponent();
        }
        public void SetSource(Truss[] Truss)
        {
            if (Truss == null) return;

            // Checkboxes are touched only when every truss has the same TrussType. Only the sloped
            // truss sets a checkbox.
            if (Truss.Select(x => x.TrussType).Distinct().Count() == 1)
            {
                if (Truss.First() is TrussSlopeRectangleBase)
                {
                    checkbox_slope.IsChecked = true;
                }
                // The first and last verticals are read from the first truss only. They can set
                // the checkboxes to true but never clear them.
                if (Truss.First().IsFirstVerticalVisible == true)
                {
                    checkbox_firstvertical.IsChecked = true;
                }
                if (Truss.First().IsLastVerticalVisible == true)
                {
                    checkbox_lastvertical.IsChecked = true;
                }
            }

            // This must be assigned before CreateSizer, which reads makaslar and the checkbox
            // states set above.
            makaslar = Truss;
            content.Content = CreateSizer();


            combo_arcdir.ItemsSource = Enum.GetValues(typeof(ArcDirection));
            // SelectedValue is set only when every truss is a parametric arc truss with the same
            // direction. Otherwise the combo keeps its current selection.
            if (Truss.All(x => x.IsArcTruss_Parametric) && Truss.Select(x => x.ArcDirection).Distinct().Count() == 1)
            {
                combo_arcdir.SelectedValue = Truss.First().ArcDirection;
            }
        }

        private void ArcDirectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (makaslar != null && combo_arcdir.SelectedValue is ArcDirection direction)
            {
                foreach (var item in makaslar)
                {
                    // Only trusses flagged IsArcTruss_Parametric receive the new direction.
                    if (item.IsArcTruss_Parametric)
                    {
                        item.ArcDirection = direction;
                    }
                }
            }
        }

        /// <summary>
        /// The priority is slope, then either vertical checkbox (both build
        /// TrapezBottomSlopeSizer), then an all-arc selection, then the trapezoid family's
        /// TrapezSizer, else none. An empty array satisfies All and gets TrusArcSizer.
        /// </summary>
        private Control CreateSizer()
        {
            if (checkbox_slope.IsChecked == true)
            {
                TrapezBottomSlopeSizer slope = new TrapezBottomSlopeSizer();
                slope.SetSource(makaslar);
                return slope;

            }
            else if (checkbox_firstvertical.IsChecked == true || checkbox_lastvertical.IsChecked == true)
            {
                TrapezBottomSlopeSizer slope = new TrapezBottomSlopeSizer();
                slope.SetSource(makaslar);
                return slope;

            }
            else if (makaslar.All(x => x.IsArcTruss_Parametric))
            {
                TrusArcSizer arc = new TrusArcSizer();
                arc.SetSource(makaslar);
                return arc;
            }
            else if (makaslar.All(x => x is Structures.StructureGroups.Truses.Trapez.TrussTrapezBase))
            {
                TrapezSizer trapez = new TrapezSizer();
                trapez.SetSource(makaslar);
                return trapez;
            }
            // The other families hold no side and middle heights (a menu truss's stand in its
            // chord points).
            return null;
        }
    }
}
