
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using System;
using static OpenTK.Graphics.OpenGL.GL;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// Fin-plate type. It holds a shear plate with its bolt group BoltWeb, a plane cut and the
    /// Ofset value, and also a rectangular EndPlate.
    /// </summary>
    public class BeamBeamFinPlate : BeamBeamConnection
    {
        public BeamBeamFinPlate():base()
        {
            
        }

        
        public float Ofset
        {
            get; set;
        }


        public CutFrameElementPlane Cut
        {
            get; set;
        }

        public BoltFrameShearPlate BoltWeb
        {
            get; set;
        }
        public PartShearPlate ShearPlate
        {
            get; set;
        }
        public PartPlateFrameEndRectangle EndPlate
        {
            get; set;
        }

        /// <summary>
        /// Because it is marked obsolete, every use outside its own declaration raises a build
        /// warning. It still starts as true on each new instance.
        /// </summary>
        [Obsolete("Bu opsiyon kalkacak gerekli ise yeni birleşim tipi kur")]
        public bool IsEnableEndPlate { get; set; } = true;


        public override void SetPartsInner()
        {

        }

        public override void SetDefaults()
        {
            
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            
        }


        /// <summary>
        /// A fin plate on the secondary beam's web joins it pinned.
        /// </summary>
        protected override ZENTEZO.Structures.FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return createfemmodelmafsallı();
        }
    }
}
