using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Kalıp ve Donatı Model sını tanımlar
    /// </summary>
    public class ConcreteCutModel : CutSolid
    {
        
        /// <summary>
        /// Frame kullanılması gerekiyorsa
        /// </summary>
        public bool UseFrameBoundModel;
        /// <summary>
        /// Uzatlacak değer UseFrameModel True olarak atanmışsa ayarlanacak değer
        /// </summary>
        public double FrameModelStartExtend;
        /// <summary>
        /// Uzatlacak değer UseFrameModel True olarak atanmışsa ayarlanacak değer
        /// </summary>
        public double FrameModelEndExtend;
        /// <summary>
        /// Model olarak ayarlenacak değer
        /// </summary>
        IContainModel formworkModel;
        /// <summary>
        /// bağlı elemanın solid modeli
        /// </summary>
        IContainModel connectedSolidModel;
        /// <summary>
        /// new instance
        /// </summary>
        public ConcreteCutModel(IContainModel solidmodel, IContainModel kesilecekeleman)
        {
            // The cut is applied automatically, without a separate apply step.
            AutoApplyCut = true;
            // Frame bounds are used by default, so the two extend values below take effect.
            UseFrameBoundModel = true;
            // Both ends are extended by 0.05 in model units. For example, a frame 3.00 long is
            // bounded over 3.10 in total.
            FrameModelEndExtend = 0.05;
            FrameModelStartExtend = 0.05;
            this.SolidModel = solidmodel;
            this.CutedElement = kesilecekeleman;
        }

        /// <summary>
        /// Any frame accepts frame graphic points here, and the frame argument is never read.
        /// </summary>
        public override bool IsEnableForFrameGraphicPoints(Frame frame)
        {
            return true;
        }

        internal override void AddCutToConnectedElements()
        {
        }

        protected override void CreateInner()
        {

        }
        protected override void UpdateInner()
        {

        }
        public IContainModel SolidModel
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Geometrisi oluşturulmuş model
        /// </summary>
        public IContainModel CutedElement
        {
            get { return null; }
            set { }
        }

        public override SolidCutShape GetSolidCutShape()
        {
            // This returns null rather than a shape, so callers must check for null before use.
            return null;
        }

        public override ZENTEZO.SolidL.SolidBrep[] GetCutBrepSolid(ModelSolidOption option)
        {
            return null;
        }

        /// <summary>
        /// Copy
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            return null;
        }

        /// <summary>
        /// This returns null, not an empty array. Iterating the result without a null check throws.
        /// </summary>
        internal override ConnectionElement[] GetDependedElements()
        {
            return null;
        }

        /// <summary>
        /// This also returns null rather than an empty array.
        /// </summary>
        internal override StructureElement[] GetUsedStructureElements()
        {
            return null;
        }
        /// <summary>
        /// As with the brep variant, no solids are produced for any option.
        /// </summary>
        public override ZENTEZO.SolidL.Solid[] GetCutSolid(ModelSolidOption option)
        {
            return null;
        }
    }
}
