/*
 * Lets the user edit the three start and three end distances of a group of trusses at once.
 * Setdata wraps each Truss property in a MultiValueProperty over the whole array and puts it in a
 * public property. The control then makes itself its own DataContext, so the XAML binds to those
 * six properties.
 */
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
        /// <summary>
        /// Setdata replaces each of these properties, and they stay null until its first non-null
        /// call.
        /// </summary>
        public MultiValueProperty StartDistance1 { get; set; }
        public MultiValueProperty StartDistance2 { get; set; }

        public MultiValueProperty StartDistance3 { get; set; }

        public MultiValueProperty EndDistance1 { get; set; }

        public MultiValueProperty EndDistance2 { get; set; }

        public MultiValueProperty EndDistance3 { get; set; }

        Truss[] trusses;
        public TrussEndLokalOfsetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the six boxes to the local end offsets of every truss. A null argument returns
        /// early, so the previous trusses and values stay in place.
        /// </summary>
        public void Setdata(Truss[] trusses)
        {
            if (trusses == null)
            {
                return;
            }
            this.trusses = trusses;
            StartDistance1 = new MultiValueProperty(nameof(Truss.StartD1), trusses);
            StartDistance2 = new MultiValueProperty(nameof(Truss.StartD2), trusses);
            StartDistance3 = new MultiValueProperty(nameof(Truss.StartD3), trusses);
            EndDistance1 = new MultiValueProperty(nameof(Truss.EndD1), trusses);
            EndDistance2 = new MultiValueProperty(nameof(Truss.EndD2), trusses);
            EndDistance3 = new MultiValueProperty(nameof(Truss.EndD3), trusses);
            // These properties raise no change notice, so the DataContext is cleared and set back
            // to make every binding read the new objects. Assigning the same object again would
            // not refresh them.
            DataContext = null;
            DataContext = this;
        }
    }
}
