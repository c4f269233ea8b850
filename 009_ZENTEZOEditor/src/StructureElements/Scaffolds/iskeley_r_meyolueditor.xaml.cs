using System.ComponentModel.Design;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Editor.General;
using ZENTEZO.Editor.General.Sections;
using ZENTEZO.Editor.StructureElements.Trusses;
using ZENTEZO.Structures;
using ZENTEZO.Editor.StructureElements.BeamGroups;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    public partial class iskeleyürümeyolueditor : UserControl
    {
        public iskeleyürümeyolueditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both overloads feed the same beam group editor; the compile-time array type picks the
        /// overload.
        /// </summary>
        public void SetData(params ScaffoldBase[] objects)
        {
            // Select(x => x) changes nothing, but OfType still drops null entries before they
            // reach the editor.
            editor_beamgroup.Setdata(objects.Select(x => x).OfType<ScaffoldBase>().ToArray());
        }

        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            editor_beamgroup.Setdata(objects.Select(x => x).OfType<ScaffoldsH_Eski>().ToArray());
        }
    }
}
