using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.Usermakros;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ZENTEZO.Editor.StructureElements.Trusses
{
    /// <summary>
    /// Interaction logic for TrussEndLokalOfsetEditor.xaml
    /// </summary>
    public partial class TrussEndLokalOfsetEditor : UserControl
    {
        public MultiValueProperty StartDistance1 { get; set; }
        public MultiValueProperty StartDistance2 { get; set; }

        public MultiValueProperty StartDistance3 { get; set; }

        public MultiValueProperty EndDistance1 { get; set; }

        public MultiValueProperty EndDistance2 { get; set; }

        public MultiValueProperty EndDistance3 { get; set; }

        /// <summary>
        /// This holds the last non-null array passed to Setdata.
        /// </summary>
        Truss[] trusses;
        public TrussEndLokalOfsetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A null argument returns early and clears nothing, so the previous trusses and values
        /// stay in place.
        /// </summary>
        public void Setdata(Truss[] trusses)
        {
            if (trusses == null)
            {
                return;
            }
            this.trusses = trusses;

            // Only the Y and Z local offsets are loaded here. StartDistance1 and EndDistance1 keep
            // whatever Values they already held.
            StartDistance2.Values = new List<double>(trusses.Select(x => x.StartFrame.LocalOfset.Y));
            StartDistance3.Values = new List<double>(trusses.Select(x => x.StartFrame.LocalOfset.Z));

            EndDistance2.Values = new List<double>(trusses.Select(x => x.EndFrame.LocalOfset.Y));
            EndDistance3.Values = new List<double>(trusses.Select(x => x.EndFrame.LocalOfset.Z));

            // If CheckPlusMinus at tolerance 1e-6 returns false, the displayed value falls back to
            // 0. All six properties follow this rule.
            if (!StartDistance1.CheckPlusMinus(1e-6))
                StartDistance1.Value = 0;
            if (!StartDistance2.CheckPlusMinus(1e-6))
                StartDistance2.Value = 0;
            if (!StartDistance3.CheckPlusMinus(1e-6))
                StartDistance3.Value = 0;

            if (!EndDistance1.CheckPlusMinus(1e-6))
                EndDistance1.Value = 0;
            if (!EndDistance2.CheckPlusMinus(1e-6))
                EndDistance2.Value = 0;
            if (!EndDistance3.CheckPlusMinus(1e-6))
                EndDistance3.Value = 0;

        }
    }
}
