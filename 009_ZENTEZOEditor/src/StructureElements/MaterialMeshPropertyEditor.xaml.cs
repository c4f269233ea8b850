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
            InitializeComponent();
        }

        public void setdata(Frame[] frames) 
        { 
            // Frames that share a material add it only once, so each material is edited once;
            // equality follows FrameMaterial's own comparison.
            HashSet<FrameMaterial> hashSet= new HashSet<FrameMaterial>();
            foreach (var item in frames)
            {
                hashSet.Add(item.FrameMaterial);
            }
            setdata(hashSet.ToArray());
        }

        /// <summary>
        /// Materials whose design type is neither Steel nor Concrete land in neither list; an empty
        /// array yields two empty lists.
        /// </summary>
        public void setdata(params FrameMaterial[] materials)
        {
            var samemats = materials.ToList();
            var celikler = materials.Where(x => x.MateryalDizaynTipi == FEM.MaterialDesignType.Steel).ToList();
            var betonlar = materials.Where(x => x.MateryalDizaynTipi == FEM.MaterialDesignType.Concrete).ToList();
        }
    }
}
