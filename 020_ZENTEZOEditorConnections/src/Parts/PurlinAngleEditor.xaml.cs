using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Usermakros;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for PurlinAngleEditor.xaml
    /// </summary>
    public partial class PurlinAngleEditor : UserControl
    {
        public PurlinAngleEditor()
        {
            InitializeComponent();
        }

        PartAngleAsık[] angle;
        /// <summary>
        /// Keeps the caller's array by reference, not a copy, so replacing an element there also
        /// changes what this editor holds.
        /// </summary>
        public void SetData(PartAngleAsık[] angle)
        {
            this.angle  = angle; 
        }



        public MultiValueProperty OfsetTop { get; set; }
        public MultiValueProperty OfsetBottom { get; set; }
        public MultiValueProperty Section { get; set; }
        public MultiValueProperty L { get; set; }
        public MultiValueProperty Material { get; set; }
    }
}
