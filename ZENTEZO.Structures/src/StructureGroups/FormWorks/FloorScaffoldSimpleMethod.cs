using System;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements.Floors;

namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    /// <summary>
    /// The simple method of a floor's formwork: the fresh slab's weight and the construction load
    /// on a square grid of props of one type, each carrying its capacity from the design
    /// parameters' prop table, else the one shipped (the shortest prop of the type reaching from
    /// the formwork's base to the slab's underside).
    /// </summary>
    public class FloorScaffoldSimpleMethod
    {
        public FloorScaffoldSimpleMethod(FloorConcrete floor, DikmeTipi tip)
        {
            Floor = floor;
            Tip = tip;
        }

        public FloorConcrete Floor { get; }

        public DikmeTipi Tip { get; }

        /// <summary>
        /// The load on the formwork (kN/m²), the prop's capacity (kN), the props' spacing each way
        /// (m) and their count.
        /// </summary>
        public float Pmax { get; private set; }
        public float Dayanım { get; private set; }
        public float Aralık { get; private set; }
        public int DikmeSayısı { get; private set; }

        /// <summary>
        /// The row of the prop table the props are taken from.
        /// </summary>
        public KalıpDikme Dikme { get; private set; }

        /// <summary>
        /// g = γ t of the slab and q = 4 kN/m² of construction, each with the factor 1 (as the
        /// formwork's calculatekalıpload); a prop carries a square of side √(Dayanım / (g + q)),
        /// taken down to 5 cm, and the props stand in the cells of that grid over the floor's plan.
        /// </summary>
        public void Calculate()
        {
            double s = Floor.Structure.LengthScale, t = Floor.GetFloorFullHeight();
            var points = Floor.Bound.GetPoints();
            double length = points.Min(p => p.Z) - t - Floor.Kalıp_BaseKot;
            Pmax = (float)(Floor.Material.BirimHacimAgırlık * t * s + 4);
            Dikme = (Floor.Structure.DesingLoadParameter?.DikmeDayanımlar ?? KalıpDikme.ReadTable()).Where(d => d.Tip == Tip && d.Uzunluk >= length).OrderBy(d => d.Uzunluk).First();
            Dayanım = Dikme.Dayanım;
            Aralık = (float)(Math.Floor(Math.Sqrt(Dayanım / Pmax) / 0.05 + 1e-9) * 0.05);
            int Count(Func<Vector3d, double> along) => (int)Math.Ceiling((points.Max(along) - points.Min(along)) * s / Aralık - 1e-6);
            DikmeSayısı = Count(p => p.X) * Count(p => p.Y);
        }
    }
}
