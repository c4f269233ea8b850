/*
 * Binds the surface-type combo box to the SurfaceType property of the given scaffolds, using
 * BindEnum over a MultiValueProperty built from the property name and the whole array. Separate
 * overloads accept ScaffoldBase and ScaffoldsH_Eski arrays.
 */
using System.Linq;
using ZENTEZO.Editor.General;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureGroups.Scaffolds;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.StructureElements.Scaffolds
{
    /// <summary>
    /// iskelekaplamaverüzgareditorü.xaml etkileşim mantığı
    /// </summary>
    public partial class iskelekaplamaverüzgareditorü : UserControl
    {
        public iskelekaplamaverüzgareditorü()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The surface type of every scaffold.
        /// </summary>
        public void SetData(params ScaffoldBase[] objects)
        {
            combo_kaplamatürü.BindEnum(new MultiValueProperty(nameof(ScaffoldBase.SurfaceType), objects));
        }
        /// <summary>
        /// Mirrors the ScaffoldBase overload, naming the ScaffoldsH_Eski property instead. Each
        /// call builds a fresh MultiValueProperty from the passed array.
        /// </summary>
        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            combo_kaplamatürü.BindEnum(new MultiValueProperty(nameof(ScaffoldsH_Eski.SurfaceType), objects));
       }

        private void Scaffold_PropertyChanged(PropertyCahngedInfo o)
        {
        }

    }
}
