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

            // Checkboxes are touched only when every truss has the same TrussType. Among the
            // types, only Meyilli sets a checkbox.
            if (Truss.Select(x => x.TrussType).Distinct().Count() == 1)
            {
                switch (Truss.First().TrussType)
                {
                    case TrussTypes.Düz:
                        break;
                    case TrussTypes.Meyilli:
                        checkbox_slope.IsChecked = true;
                        break;
                    case TrussTypes.Paralel:
                        break;
                    case TrussTypes.Dikmeli:
                        break;
                    case TrussTypes.KarmaKol:
                        break;
                    case TrussTypes.K_ekli:
                        break;
                    case TrussTypes.TersK_ekli:
                        break;
                    case TrussTypes.Ters_K:
                        break;
                    case TrussTypes.Mixxed:
                        break;
                    default:
                        break;
                }
                // VerticalStart and VerticalEnd are read from the first truss only. They can set
                // the checkboxes to true but never clear them.
                if (Truss.First().VerticalStart == true)
                {
                    checkbox_firstvertical.IsChecked = true;
                }
                if (Truss.First().VerticalEnd == true)
                {
                    checkbox_lastvertical.IsChecked = true;
                }
            }

            // This must be assigned before CreateSizer, which reads makaslar and the checkbox
            // states set above.
            makaslar = Truss;
            content.Content = CreateSizer();


            combo_arcdir.Setdata(Truss.Select(x => x.ArcDirection).Distinct().ToArray(), ArcDirectionChanged);
            // SelectedValue is set only when every truss implements IArcTruss_Parametric.
            // Otherwise the combo keeps its current selection.
            if (Truss.Any(x => x is IArcTruss_Parametric )&&  Truss.All(x => x.GetType().GetInterface(nameof(IArcTruss_Parametric)) != null))
            {
               
                combo_arcdir.SelectedValue = Truss.First().ArcDirection;
            }


        }

        private void ArcDirectionChanged(PropertyCahngedInfo o)
        {
            if (makaslar != null)
            {
                foreach (var item in makaslar)
                {
                    // Only trusses flagged IsArcTruss_Parametric receive the new direction. The
                    // cast relies on that flag matching the interface.
                    if (item.IsArcTruss_Parametric)
                    {
                        (item as IArcTruss_Parametric).ArcDirection = (Structures.Global.Direction?)combo_arcdir.SelectedValue;
                    }
                }
            }
        }

        /// <summary>
        /// The priority is slope, then either vertical checkbox (both build
        /// TrapezBottomSlopeSizer), then an all-arc selection, else TrapezSizer. An empty array
        /// satisfies All and gets TrusArcSizer.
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
            else
            {
                TrapezSizer trapez = new TrapezSizer();
                trapez.SetSource(makaslar);
                return trapez;
            }
        }
    }
}
