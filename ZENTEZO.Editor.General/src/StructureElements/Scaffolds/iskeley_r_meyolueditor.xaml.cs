/*
 * Fills the walkway panel. It binds the wooden plank checkbox and, for ScaffoldBase scaffolds,
 * sets the beam group editor.
 */
using ZENTEZO.Structures.Usermakros;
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
        /// The walkway planks and the beam group that carries them.
        /// </summary>
        public void SetData(params ScaffoldBase[] objects)
        {
            checkbox_enablewood.DataContext = new MultiValueProperty(nameof(ScaffoldBase.IsCreateWoodKalas), objects);
            var beamgroups = objects.Select(x => x.propertybeamgroup).ToArray();
            // The beam group editor is set only when every scaffold holds a beam group; otherwise
            // it is not touched, and its visibility is not changed here.
            if (beamgroups.All(b => b != null))
                editor_beamgroup.SetData(beamgroups, objects);
        }

        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            // The older scaffolds hold no beam group of their own.
            checkbox_enablewood.DataContext = new MultiValueProperty(nameof(ScaffoldsH_Eski.IsCreateWoodKalas), objects);
            // Collapsed, unlike the Hidden used in the truss panel, gives up the editor's layout
            // space.
            editor_beamgroup.Visibility = Visibility.Collapsed;
        }
    }
}
