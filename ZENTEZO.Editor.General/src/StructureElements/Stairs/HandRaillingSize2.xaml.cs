/*
 * Binds the alignment combo box to Align on the given HandRailling2 array and keeps that array in
 * lasthandral.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures.StructureGroups.Stairs;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Editor.StructureElements.Stairs
{
    /// <summary>
    /// HandRaillingSize2.xaml etkileşim mantığı
    /// </summary>
    public partial class HandRaillingSize2 : UserControl
    {
        public HandRaillingSize2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the array from the latest setdata call; it is null until the first call.
        /// </summary>
        HandRailling2[] lasthandral = null;
        public void setdata(HandRailling2[] handraillings)
        {
            lasthandral = handraillings;
            alingcombo.BindEnum(new MultiValueProperty(nameof(HandRailling2.Align), handraillings));
        }
    }

}
