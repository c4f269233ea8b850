/*
 * Shows a set of BeamBasePlate objects: SetData makes the array the control's DataContext, so the
 * control's bindings read from that array, and then reads IsShowhideoption to decide whether the
 * stack_hide panel is collapsed.
 */
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    public partial class BeamBasePlateEditor:UserControl
    {
        bool isshowhideoption;

        public BeamBasePlateEditor()
        {
            InitializeComponent();
        }

        

        public bool IsShowhideoption
        {
            get
            {
                return true;

            }
            set
            {

            }
        }

        public void SetData(BeamBasePlate[] foundshearframes)
        {

            this.DataContext = foundshearframes;




            if (!IsShowhideoption)
            {
                this.stack_hide.Visibility = Visibility.Collapsed;
            }

        }










    }
}
