using System;
using System.Windows;
using System.Windows.Controls;
using DLG = ZENTEZO.Structures.Usermakros;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using SectionDesigner;

namespace ZENTEZO.Editor.Connections.Parts.Gussets
{
    /// <summary>
    /// Interaction logic for GussetCornerPlateEditor.xaml
    /// </summary>
    public partial class GussetCornerPlateEditor : UserControl
    {
      
       BraceGusset[] gusset;
           DLG.MultiValueProperty bu;
        public GussetCornerPlateEditor()
        {
            InitializeComponent();

           
        }
        /// <summary>
        /// Needs exactly two gussets; any other count returns without changing the combo or the
        /// stored gussets.
        /// </summary>
        public void SetData(params BraceGusset [] gussets)
        {
            if (gussets.Length != 2)
                return;

            // True when both directions match, or when the out-of-plane angles differ by more than
            // 0.0001.
            var condition = (gussets[0].P19phasedAllDirection == gussets[1].P19phasedAllDirection)|| (Math.Abs(gussets[0].P19outOfPlaneAngle - gussets[1].P19outOfPlaneAngle)>0.0001);

            // The enum value doubles as the combo index, so the item order must match the enum
            // order. Index 2 shows only when the directions differ and the angles agree.
            if (condition)
                Shapecombo.SelectedIndex = (int)gussets[0].P19phasedAllDirection;
            else
                Shapecombo.SelectedIndex = 2;
            
            gusset = gussets;
        }
        public DLG.MultiValueProperty GussetShapeProperty
        {
          get
            {

                // The returned object is read before the reset below, so a caller still sees -1
                // when nothing was selected.
                bu = DLG.MultiValueProperty.GetBindingMultiValueProperty(Shapecombo, ComboBox.SelectedIndexProperty, 25);

                if (bu.ValueProperty == -1)
                {
                    Shapecombo.SelectedIndex = 0;
                }
                return bu;
            }
            set
            {
                bu = value;

              
                // A value of -1 is stored but leaves the combo untouched.
                if (bu.ValueProperty == -1)
                    return;

                if (Shapecombo.SelectedIndex != bu.ValueProperty)
                    Shapecombo.SelectedIndex = bu.ValueProperty;

            }
        }
      


    }
}
