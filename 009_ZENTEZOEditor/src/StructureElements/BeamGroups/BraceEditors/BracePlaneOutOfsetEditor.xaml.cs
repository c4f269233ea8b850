using ZENTEZO.Structures.StructureGroups.BraceGroups;
using ZENTEZO.Structures.Usermakros;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.StructureElements.BeamGroups.BraceEditors
{
    public partial class BracePlaneOutOfsetEditor : UserControl
    {

        public BracePlaneOutOfsetEditor()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reads the alignment and the one-side-brace flag across all braces, then passes them in
        /// that order.
        /// </summary>
        public void SetData(BraceGroup[] braces)
        {
            var ofset = UserMacros.GetProperty<bool>(braces, BraceGroup.CreateAOneSideBracePropertyProperty);
            var aling=UserMacros.GetProperty<ComboBraceAlingment>(braces, BraceGroup.ComboBraceAlingmentProperty);
            SetData(aling, ofset);
        }
        public void SetData(MultiValueProperty propertyaling, MultiValueProperty propertyofset)
        {
            // Throws if any visible value is not a ComboBraceAlingment.
            var vls = propertyaling.VisibleVales.Cast<ComboBraceAlingment>().ToArray();
            // When the braces share one value that has the Solid flag, the list stays empty. Mixed
            // or non-solid values get three choices.
            if (vls.Length == 1 && vls[0].HasFlag(ComboBraceAlingment.Solid))
            {
                combobox.Items.Clear();
            }
            else
            {
                // Clearing first keeps repeated SetData calls from adding the choices twice.
                combobox.Items.Clear();
                combobox.Items.Add(ComboBraceAlingment.Optimum);
                combobox.Items.Add(ComboBraceAlingment.Hard);
                combobox.Items.Add(ComboBraceAlingment.Soft);
            }
        }
    }
}
