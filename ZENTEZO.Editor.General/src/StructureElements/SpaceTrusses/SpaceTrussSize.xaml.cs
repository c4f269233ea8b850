/*
 * Binds eight boxes to the four heights H1–H4 and the four radii Radius1–Radius4 of the given
 * space trusses. Each box gets its own MultiValueProperty over the whole array.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.SpaceTrusses;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.SpaceTrusses
{
    /// <summary>
    /// SpaceTrussSize.xaml etkileşim mantığı
    /// </summary>
    public partial class SpaceTrussSize : UserControl
    {
        public SpaceTrussSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The boxes edit the trusses' four heights and four radii.
        /// </summary>
        public void setdata(SpaceTruss[] spacetrusses)
        {
            var boxes = new[] { box_h1, box_h2, box_h3, box_h4, box_radius1, box_radius2, box_radius3, box_radius4 };
            // The names array must match boxes in order and length. Box i is bound to names[i],
            // and the loop runs to boxes.Length, so a shorter names array would throw
            // IndexOutOfRangeException.
            var names = new[] { nameof(SpaceTruss.H1), nameof(SpaceTruss.H2), nameof(SpaceTruss.H3), nameof(SpaceTruss.H4), nameof(SpaceTruss.Radius1), nameof(SpaceTruss.Radius2), nameof(SpaceTruss.Radius3), nameof(SpaceTruss.Radius4) };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].DataContext = new MultiValueProperty(names[i], spacetrusses);
        }
    }
}
