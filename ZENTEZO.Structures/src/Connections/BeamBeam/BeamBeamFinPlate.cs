
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FemModels;
using System;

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


        /// <summary>
        /// The main beam's end closed by the end plate (when enabled and the secondary beam ends
        /// there, not at mid-span), the secondary beam cut Ofset
        /// off it (else off the main beam's face, its web's); the fin plate on the secondary
        /// beam's web from the main beam's face, welded to
        /// it, or, the beams in line, from the end plate's face, welded to the plate; the bolts
        /// through the fin plate and the web. Sizes the user gave the plate stay.
        /// </summary>
        public override void SetPartsInner()
        {
            var old = ShearPlate;
            EndPlate = null; Cut = null;
            var atstart = MainBeam.DistanceToAxis(SubBeam.I.Point) <= MainBeam.DistanceToAxis(SubBeam.J.Point);
#pragma warning disable 618
            if (IsEnableEndPlate && FaceOf(MainBeam, SubBeam) == null)
#pragma warning restore 618
            {
                EndPlate = new PartPlateFrameEndRectangle("BB-EndPlate", MainBeam, Utility.ReferanceSide.H2); parts.Add(EndPlate);
                EndPlate.SetDefault(); EndPlate.Weld21.SetDefault();
            }
            ShearPlate = new PartShearPlate(SubBeam, atstart, default(ShearPlatePosition), MainBeam); parts.Add(ShearPlate);
            if (old == null)
                SetDefaults();
            else
            {
                ShearPlate.B = old.B; ShearPlate.H0 = old.H0; ShearPlate.Thickness = old.Thickness;
            }
            Cut = EndPlate != null ? new CutFrameElementPlane(SubBeam, EndPlate, true) { CutOfset = Ofset } : CutFrameElementPlane.AtFace(SubBeam, MainBeam, Ofset); Parts.Add(Cut);
            ShearPlate.LengthOfset = EndPlate == null ? 0 : (float)System.Math.Abs(MainBeam.DirectionX.Dot(SubBeam.DirectionX)) * EndPlate.Thickness;
            new ColumnBeam.ConnectionWelder(this).Weld(ZENTEZO.Structures.Connections.Connectors.Welds.WeldType.Single, 0, 0, new Models.IContainModel[] { ShearPlate.LengthOfset > 0 ? (Models.IContainModel)EndPlate : MainBeam }, ShearPlate);
            BoltWeb = new BoltFrameShearPlate(SubBeam, ShearPlate); Parts.Add(BoltWeb);
        }

        /// <summary>
        /// The fin plate of the shear plate's sizes beside it (100 along the beam), 10 thick as
        /// the beam-to-beam plates, as high as the secondary beam's web clear of its flanges by 10
        /// as its angles are; the secondary beam 10 off the end plate, as the angles' gap.
        /// </summary>
        public override void SetDefaults()
        {
            Ofset = 10;
            if (ShearPlate == null)
                return;
            ShearPlate.B = 100;
            ShearPlate.Thickness = 10;
            ShearPlate.H0 = (float)(Profile1.Height - 2 * (Profile1.Depth + 10));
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
    /// <summary>
    /// The fin plate joint under the name its saver takes.
    /// </summary>
    public class ConnectionFinPlate : BeamBeamFinPlate { }
}
