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
        /// Reads only the first scaffold. An empty call throws IndexOutOfRangeException, and a null
        /// array throws NullReferenceException.
        /// </summary>
        public void SetData(params ScaffoldBase[] objects)
        {
            ScaffoldBase scaffoldBase = objects[0];
        }
        /// <summary>
        /// Same rule as the ScaffoldBase overload: at least one element is required and only
        /// objects[0] is read.
        /// </summary>
        public void SetData(params ScaffoldsH_Eski[] objects)
        {
            ScaffoldsH_Eski scaffoldBase = objects[0];
       }

        private void Scaffold_PropertyChanged(PropertyCahngedInfo o)
        {
        }

    }
}
