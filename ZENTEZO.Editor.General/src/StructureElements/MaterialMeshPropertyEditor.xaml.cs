/*
 * Splits frame materials into steel and concrete groups and binds each group's E and PoissonRatio
 * boxes to one MultiValueProperty over that group. The frame overload gathers the frames'
 * materials and hands them to the array overload, which also decides which groups show.
 */
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Editor.StructureElements
{
    /// <summary>
    /// Interaction logic for MaterialMeshPropertyEditor.xaml
    /// </summary>
    public partial class MaterialEditor
    {
        public MaterialEditor()
        {
            // InitializeComponent has to run first, because setdata reaches the named boxes and
            // groups that it creates.
            InitializeComponent();
        }

        public void setdata(Frame[] frames) 
        { 
            // The set drops repeats, judged by FrameMaterial's equality, so frames that share a
            // material pass it on once.
            HashSet<FrameMaterial> hashSet= new HashSet<FrameMaterial>();
            foreach (var item in frames)
            {
                hashSet.Add(item.FrameMaterial);
            }
            setdata(hashSet.ToArray());
        }

        /// <summary>
        /// Materials that are neither steel nor concrete land in neither list; a group with no
        /// materials is hidden. The boxes edit the materials of each group together.
        /// </summary>
        public void setdata(params FrameMaterial[] materials)
        {
            var samemats = materials.ToList();
            var celikler = materials.OfType<FrameSteelMaterial>().ToArray();
            var betonlar = materials.OfType<FrameConcreteMaterial>().ToArray();
            // For example, two steel materials and no concrete show only the steel group.
            group_celik.Visibility = celikler.Length > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            group_conrete.Visibility = betonlar.Length > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            if (celikler.Length > 0)
            {
                // nameof keeps the property name in step with the member if it is renamed.
                celik_e.DataContext = new Structures.Usermakros.MultiValueProperty(nameof(FrameMaterial.E), celikler);
                celik_v.DataContext = new Structures.Usermakros.MultiValueProperty(nameof(FrameMaterial.PoissonRatio), celikler);
            }
            // With no concrete given, the concrete boxes keep their earlier DataContext and are
            // only hidden by the collapsed group.
            if (betonlar.Length > 0)
            {
                beton_e.DataContext = new Structures.Usermakros.MultiValueProperty(nameof(FrameMaterial.E), betonlar);
                beton_v.DataContext = new Structures.Usermakros.MultiValueProperty(nameof(FrameMaterial.PoissonRatio), betonlar);
            }
        }
    }
}
