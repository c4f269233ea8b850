/*
 * Declares a WPF UserControl that accepts a Frame through SetData, but every member body is empty.
 * As a result, the control keeps no state and draws no graph. RelativeDist reads as 0 whatever is
 * assigned to it.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.DesingCodes.ConcreteSectionDesigs;
using ZENTEZO.Structures.StructureElements.Frames;
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;

namespace ZENTEZO.Structures.DesingCodes.Editors
{
    /// <summary>
    /// Interaction logic for ConcreteEtkilesim.xaml
    /// </summary>
    public class ConcreteEtkilesim : UserControl
    {
        double avg;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConcreteEtkilesim()
        {
        }

        /// <summary>
        /// The setter discards its value and the getter returns 0, so code that sets a distance and
        /// reads it back gets 0.
        /// </summary>
        public double RelativeDist
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetData(Frame frame)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateGraph(SectionCapacityResult[] res)
        {
        }
    }
}
