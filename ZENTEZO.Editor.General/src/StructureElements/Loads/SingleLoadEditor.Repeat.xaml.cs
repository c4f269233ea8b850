/*
 * Declares SingleLoadEditor's members: the TekilLoadsFrame it edits, a parameterless and a
 * load-taking constructor, and helpers to apply a load, handle a value change and fill combos. It
 * also declares MultiValueProperty slots from DValue through LoadTypeValue. Every body in this
 * part is empty.
 */
using DevExpress.Xpf.Accordion;
using FeMesher;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.StructureElements.Grids;
using ZENTEZO.Editor.StructureElements.Loads;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

#pragma warning disable CA1812, CS1591, CA1506

namespace ZENTEZO.Editor.StructureElements.Loads
{
    /// <summary>
    /// Interaction logic for SingleLoadEditor.xaml
    /// </summary>
    public partial class SingleLoadEditor : UserControl
    {

        TekilLoadsFrame _load;

        public SingleLoadEditor()
        {

        }
        public SingleLoadEditor(TekilLoadsFrame load)
        {

        }


        /// <summary>
        /// Takes the load to apply. Its body is empty here.
        /// </summary>
        private void ApplyLoad(TekilLoadsFrame load)
        {

        }

        private void OnValuePropertyChanged(Structures.Usermakros.PropertyCahngedInfo info)
        {

        }

        private void fillCombos()
        {

        }

        /// <summary>
        /// In the load-taking constructor of the other part, DValue wraps LoadDistance and PValue
        /// wraps LoadValue.
        /// </summary>
        public Structures.Usermakros.MultiValueProperty DValue { get; set; }

        /// <summary>
        /// That constructor assigns neither D2Value nor P2Value, so both stay null.
        /// </summary>
        public Structures.Usermakros.MultiValueProperty D2Value { get; set; }

        public Structures.Usermakros.MultiValueProperty PValue { get; set; }

        public Structures.Usermakros.MultiValueProperty P2Value { get; set; }

        public Structures.Usermakros.MultiValueProperty DirectionValue { get; set; }

        public Structures.Usermakros.MultiValueProperty LoadTypeValue { get; set; }

        /// <summary>
        /// The load that the MultiValueProperty slots are built over.
        /// </summary>
        public TekilLoadsFrame Load { get; set; }
    }
}
