/*
 * Binds the load-type combo box to the LoadType property of the given scaffolds, using BindEnum
 * over a MultiValueProperty.
 */
using System.Linq;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    /// <summary>
    /// iskeledesigneditor.xaml etkileşim mantığı
    /// </summary>
    public partial class iskeledesigneditor : UserControl
    {
        public iskeledesigneditor()
        {
            InitializeComponent();
        }


        public void SetData(params ScaffoldBase[] objects)
        {
            combobox_loadtypes.BindEnum(new MultiValueProperty(nameof(ScaffoldBase.LoadType), objects));
        }
        /// <summary>
        /// Same binding as the ScaffoldBase overload, for ScaffoldsH_Eski. Because of params,
        /// scaffolds can be passed one by one or as a single array.
        /// </summary>
        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            combobox_loadtypes.BindEnum(new MultiValueProperty(nameof(ScaffoldsH_Eski.LoadType), objects));
        }
    }


}
