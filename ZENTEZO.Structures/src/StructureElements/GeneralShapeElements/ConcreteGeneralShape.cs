/*
 * A concrete general-shape element that adds a concrete material to the shared general-shape base.
 * GetMaterial passes that material to the base, CreateSampleElement fills it with a C25/30 sample,
 * and a static constructor registers the type for autosave once.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Structures.StructureElements.SurfaceElements;

namespace ZENTEZO.Structures.StructureElements.GeneralShapeElements
{
    using ZENTEZO.Structures.Materials;

    public class ConcreteGeneralShape : GeneralShapeElementBase
    {
        public ConcreteGeneralShape() : base()
        {
        }

        public override void CreateEntity()
        {
            base.CreateEntity();
        }

        public FrameConcreteMaterial Material { get; set; }




        static ConcreteGeneralShape()
        {
            EntityCreater.IntilizeEntities();
            AutoSavableRegistr<ConcreteGeneralShape>.Instance.RegisterToAutoSave();
        }
        protected override FrameMaterial GetMaterial()
        {
            // Returns null until Material is set, for example before CreateSampleElement has run.
            return this.Material;
        }

        internal override void CreateSampleElement()
        {
            // Overwrites whatever material was set before with a new sample instance.
            this.Material = new FrameConcreteMaterial(31000, 0.2f, (float)FrameMaterial.ConcreteVolumeWeight, 1e-5f, "C25/30");

        }


        public override string GetObjectStringInfo(bool issimple)
        {
            return base.GetObjectStringInfo(issimple);
        }
    }
}
