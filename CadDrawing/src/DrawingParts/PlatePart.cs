/*
 * Draws a plate. Plate casts the model object to PartPlate. The main directions are those the
 * plate reports about itself, with the third one being its normal, and they are passed out
 * unchanged.
 */
using CadDrawing.EdgeResults;
using CadDrawing.Snaps;
using Drawing.Entities;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using System.Runtime.CompilerServices;
using WW.Cad.Model.Tables;
using ZENTEZO.Structures.ConcreteRebar;

namespace CadDrawing.DrawingParts
{
    public class PlatePart : Part
    {
        public PlatePart(HiddenLines.EdgeResultsGroup result, DrawingBase parentdrawing) : base(result, parentdrawing)
        {
        }

        public PartPlate Plate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ParentObject as PartPlate; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Ismarkable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CalculateMainDirection(out Vector3d v1, out Vector3d v2, out Vector3d v3)
        {
            var plate = Plate;
            CalculatePlateMainDirection(plate, out v1, out v2, out v3);
            // Reports success whatever directions the plate gives back.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CalculatePlateMainDirection(PartPlate plate, out Vector3d v1, out Vector3d v2, out Vector3d normal)
        {
            plate.CalculatePlateMainDirection(out v1, out v2, out normal);
        }
    }

}
