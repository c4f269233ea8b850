/*
 * Builds the end of a pipe brace as a single-plate joint on a brace gusset. SetPartsInner reuses
 * or initialises the gusset, creates it, lays pipe plates on one face, bolts the plates and gusset
 * together and cuts the pipe ends, in that order. Defaults are set first when the first brace's
 * gusset thickness is not positive.
 */
using System.Linq;
using System;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets;
using ZENTEZO.Structures.Connections.ConnectionParts;

namespace ZENTEZO.Structures.Connections.Brace
{
    public class BraceConnectionEndPipeMainCut : ConnectionBraceBase
    {
        public BraceConnectionEndPipeMainCut()
        {
        }

        public override void CreateSampleConnection()
        {
        }

        public BraceGusset BracePlate { get; set; }

        public BoltPlatePlate[] BoltsSubFrame { get; set; }

        public PipeBracePlate[] PipePlates { get; set; }

        public override void SetPartsInner()
        {
            // As the brace end on a pipe (BraceConnectionEndPipe): the gusset the brace shares with
            // the main frames, else the one made for the first brace.
            if (sb1GussetThickness <= 0)
                SetDefaults();
            BracePlate = Findplates(SubFrame[0], mainFrame).OfType<BraceGusset>().FirstOrDefault() ?? InitBraceGusset();
            // Each brace's plate on the gusset's face, bolted through both; the brace ends there.
            BracePlate.Create();
            // The plates are laid against the gusset created just above; the false flag keeps them
            // on one face.
            PipePlates = LayPipePlates(BracePlate, false);
            BoltsSubFrame = BoltPipePlates(BracePlate, PipePlates);
            CreateCut();
        }

        /// <summary>
        /// It is virtual so a derived connection can change how the pipe ends are cut; it runs
        /// last, after the plates are bolted.
        /// </summary>
        protected virtual void CreateCut()
        {
            CutPipeEnds(PipePlates);
        }

        public override string ConnectionType => "BRACE PIPE END TO BRACE MAIN CUT";

        private float getpipeplatesedgemax()
        {
            // This needs at least four plates; it takes the larger of plate 0's edge toward
            // negative y and plate 3's edge toward positive y, each as its offset plus half of A.
            return (float)Math.Max(-PipePlates[0].Location.y + PipePlates[0].A / 2, PipePlates[3].Location.y + PipePlates[3].A / 2);
        }

        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
        }

        internal static Vector3d? findplateintersectlocation(BraceGusset gussetplate,
            ZENTEZO.Structures.StructureElements.Frames.Frame frame,
            bool isstartnearest)
        {
            return gussetplate.FindBraceIntersectLocationOLD(frame, isstartnearest);
        }

        public override void SetDefaults()
        {
            SetDefaultsBase();
            SetInitBraceGussetDefaults();
        }
    }
}
