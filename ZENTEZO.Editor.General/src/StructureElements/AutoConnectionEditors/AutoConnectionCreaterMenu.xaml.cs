/*
 * Code-behind for a WPF user control that holds one AutoConnectionCreaterBase and shows a caption
 * naming that creater's Player. SetData and the Creater setter both write the same backing field,
 * so whichever ran last decides what Caption reports.
 */
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.AutoConnections;
using ZENTEZO.Structures.StructureGroups.BraceGroups;

namespace ZENTEZO.Editor.StructureElements.AutoConnectionEditors
{
    /// <summary>
    /// AutoConnectionCreaterMenu.xaml etkileşim mantığı
    /// </summary>
    public partial class AutoConnectionCreaterMenu : UserControl
    {


        public AutoConnectionCreaterMenu()
        {
            InitializeComponent();
        }

        public void SetData(AutoConnectionCreaterBase creater)
        {
            dp = creater;
        }
        AutoConnectionCreaterBase dp;
        public AutoConnectionCreaterBase Creater { get => dp; set => dp = value; }
        public string Caption
        {
            get
            {
                // Caption reads dp.Player.Name on every get, so a creater with a Player must be
                // assigned through SetData or Creater before the caption is read.
                return $"Auto Connection Creater({dp.Player.Name})";
            }
        }

      
    }
}
