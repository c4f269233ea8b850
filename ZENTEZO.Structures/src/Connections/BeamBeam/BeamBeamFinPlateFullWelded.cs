/*
 * Builds a single full-depth shear plate, welded on the web1 side of the base member, sized from
 * both profiles and shifted sideways by Ofset.
 */
using static ZENTEZO.Structures.Connections.Utility;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts.Angles;
using ZENTEZO.Structures.Connections.ConnectionParts.ShearPlates;
using System.Runtime.CompilerServices;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    public class BeamBeamFinPlateFullWelded : BeamBeamConnection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BeamBeamFinPlateFullWelded()
        {
        }
        public float Ofset { get; set; }

        public CutFrameElementPlane Cut { get; set; }

        public PartShearPlateFullDepth ShearPlate { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetPartsInner()
        {
            //Shear
            ShearPlate = new PartShearPlateFullDepth("BB-ShearPlate", Base,ReferanceSide.web1_H1, true, 10, Profile2.Height-2*Profile2.Tickness-10, Profile2.Height-Profile1.Tickness-30, (float)Profile1.Depth+15, (float)Ofset); parts.Add(ShearPlate);
            ShearPlate.Weld11.SetDefault();ShearPlate.Weld21.SetDefault();
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDefaults()
        {
        }
    }
}
