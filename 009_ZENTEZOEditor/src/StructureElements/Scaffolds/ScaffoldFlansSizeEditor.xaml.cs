using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Security.Cryptography;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    public partial class ScaffoldFlansSizeEditor : UserControl
    {
        public ScaffoldFlansSizeEditor()
        {
            // InitializeComponent creates the named XAML controls; fields such as splitvertical
            // are null until it returns.
            InitializeComponent();
        }

        public void SetData(params ScaffoldFlans[] objects)
        {
        }

        private void Editor1_Changed(PropertyCahngedInfo o)
        {
        }

        private void Editor_max_Changed()
        {
        }
    }
}
