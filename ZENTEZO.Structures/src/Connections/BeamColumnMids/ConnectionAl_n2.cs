/*
 * Builds a beam-to-column end plate joint from parts that base-class helpers create. SetPartsInner
 * first makes four stiffeners, then the column's two web plates, then the extended end plate with
 * its two gussets, four bolt groups and seven welds. Each result is kept in a public property, so
 * a caller can reach every part after SetPartsInner has run.
 */
using System;
using System.Numerics;


using ZENTEZO.FiniteElements;

using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionCuts;


using ZENTEZO.Structures.Connections.ConnectionParts.Gussets;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts.EndPlate;

namespace ZENTEZO.Structures.Connections.BeamColumnMids
{
    /// <summary>
    /// Beam to Frame Column 2 Plates Only End Plate Connection
    /// </summary>
    [Serializable]
    public class ConnectionAlın2 : ConnectionBeamToColumnMidBase
    {
        public ConnectionAlın2() { }

        public PartPlateFrameEndRectangle EndPlate { get; set; }

        public PartGussetRectangle GussetTop { get; set; }
        public PartGussetRectangle GussetBottom { get; set; }

        //bolts :
        public BoltFrameEndPlateDock BoltEndPlateTop { get; set; }
        public BoltFrameEndPlateDock BoltEndPlateBottom { get; set; }
        public BoltFrameEndPlateDock BoltEndPlateTopCenter { get; set; }
        public BoltFrameEndPlateDock BoltEndPlateBottomCenter { get; set; }

        //Welds
        public Weld EndPlateTopWeld { get; set; }
        public Weld EndPlateCenterWeld { get; set; }
        public Weld EndPlateBottomWeld { get; set; }

        //Stiffners :
        public PartStiffener StiffnerTopLeft { get; set; }
        public PartStiffener StiffnerTopRight { get; set; }
        public PartStiffener StiffnerBottomLeft { get; set; }
        public PartStiffener StiffnerBottomRight { get; set; }

        /// <summary>
        /// The end plate group is created last, after the stiffeners and web plates; each step
        /// stores its parts in this object's properties.
        /// </summary>
        public override void SetPartsInner()
        {
            CreateStiffners();
            createwebplate();
            CreateGussets();
        }

        public WebPlate WebPlateLeft { get; set; }
        public WebPlate WebPlateRight { get; set; }
        private void createwebplate()
        {
            (WebPlateLeft, WebPlateRight) = CreateWebPlates();
        }

        /// <summary>
        /// The first flag of CreateStiffener is true for the top pair and false for the bottom
        /// pair; the second is true for each Left property and false for each Right.
        /// </summary>
        private void CreateStiffners()
        {
            (StiffnerTopLeft, StiffnerTopRight) = (CreateStiffener(true, true), CreateStiffener(true, false));
            (StiffnerBottomLeft, StiffnerBottomRight) = (CreateStiffener(false, true), CreateStiffener(false, false));
        }

        public Weld weldtopgussetplate { get; set; }
        public Weld weldtopgussetbeam { get; set; }
        public Weld weldbottomgussetplate { get; set; }
        public Weld weldbottomgussetbeam { get; set; }
        /// <summary>
        /// The gussets with the end plate they stand against, its bolts and its welds.
        /// </summary>
        private void CreateGussets()
        {
            // The bolts and welds come back as arrays read by position. bolts needs at least four
            // entries, taken as top, top center, bottom and bottom center, which differs from the
            // order the properties are declared in. welds needs at least seven: the first three go
            // to the end plate, the next four to the top gusset and then the bottom gusset, each
            // plate weld before its beam weld.
            CreateExtendedEndPlate("Alın2.EndPlate", out var plate, out var top, out var bottom, out var bolts, out var welds);
            (EndPlate, GussetTop, GussetBottom) = (plate, top, bottom);
            (BoltEndPlateTop, BoltEndPlateTopCenter, BoltEndPlateBottom, BoltEndPlateBottomCenter) = (bolts[0], bolts[1], bolts[2], bolts[3]);
            (EndPlateTopWeld, EndPlateCenterWeld, EndPlateBottomWeld) = (welds[0], welds[1], welds[2]);
            (weldtopgussetplate, weldtopgussetbeam, weldbottomgussetplate, weldbottomgussetbeam) = (welds[3], welds[4], welds[5], welds[6]);
        }

        /// <summary>
        /// Only runs the base defaults; this joint sets no defaults of its own.
        /// </summary>
        public override void SetDefaults()
        {
            base.SetDefaults();
        }

    }
}
