using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.SolidL;
using System;
using System.ComponentModel;
using System.Linq;
using ZENTEZO.Structures.UndoRedo;

// Members of BoltConnector that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from BoltConnector.cs.
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public abstract partial class BoltConnector
    {
        public float GetMinThickness()
        {

            var miktar = 0.5;
            if (NutWasherOption == BoltNutWasherOption.NNW)
                miktar = 1.5;
            else if (NutWasherOption == BoltNutWasherOption.NNWW)
                miktar = 2.5;
            return (float)(this.boltBoundData.Bolt.BoltShank - Bolt.BoltGridth * miktar);
        }

        public float GetLb()
        {
            float delta = 0;
            if (NutWasherOption == BoltNutWasherOption.NNW)
                delta = WasherNut1.Thickness;
            else if (NutWasherOption == BoltNutWasherOption.NNWW)
                delta = WasherBolt.Thickness + WasherNut1.Thickness;
            else
                delta = 0;

            return (float)(delta + Connecteditem1.ConnectionTotalThickness + Connecteditem2.ConnectionTotalThickness);

        }

    }
}
