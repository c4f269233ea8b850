using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.Structures.StructureElements.ShearWalls;
using System;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads.SurfaceLoad
{
    public class ShearWallTopYayılıLoad : StLoad
    {
        /// <summary>
        /// LoadValue1 and LoadValue2 are the intensities at Distance1 and Distance2, so a varying
        /// load takes both pairs.
        /// </summary>
        public float LoadValue1;
        public float LoadValue2;
        public float Distance1;
        public float Distance2;
        public YayılıLoadDirection Direction;

        /// <summary>
        /// Overload that takes a target segment length; the int overload takes a segment count
        /// instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(ShearWall2PH wall, double meshlength, out Vector3d[] pos, out double[] qler, out double[] qassing)
        {
            CreateMesh(wall, Math.Max(1, (int)Math.Ceiling(Math.Abs(Distance2 - Distance1) / meshlength)), out pos, out qler, out qassing);
        }

        /// <summary>
        /// The loaded part of the top edge cut into equal pieces: the points, the intensity at
        /// each, and the force each takes (its share of the trapezoids on either side).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateMesh(ShearWall2PH wall, int splitcount, out Vector3d[] pos, out double[] qler, out double[] qassing)
        {
            ShearWallTopSingleLoad.TopEdge(wall, out var start, out var direction);
            double piece = (Distance2 - Distance1) / splitcount;
            pos = new Vector3d[splitcount + 1];
            qler = new double[splitcount + 1];
            qassing = new double[splitcount + 1];
            for (int i = 0; i <= splitcount; i++)
            {
                pos[i] = start + direction * (Distance1 + piece * i);
                qler[i] = LoadValue1 + (LoadValue2 - LoadValue1) * i / (double)splitcount;
            }
            for (int i = 0; i < splitcount; i++)
            {
                qassing[i] += Math.Abs(piece) * (2 * qler[i] + qler[i + 1]) / 6;
                qassing[i + 1] += Math.Abs(piece) * (qler[i] + 2 * qler[i + 1]) / 6;
            }
        }

        /// <summary>
        /// The load (kN/m) as point forces (N, pieces of 0.1 m) on the top edge of the meshed wall; a
        /// projected direction acts as its global one (the top edge is level).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadAfterMesh(Structures.StructureElements.StructureElement element, ZENTEZO.FiniteElements.Groups.ShellUserGroup shellgroup)
        {
            if (!(element is ShearWall2PH wall)) return;
            double scale = wall.Structure.LengthScale;
            CreateMesh(wall, 0.1 / scale, out var pos, out _, out var qassing);
            int index = (int)Direction;
            var direction = ShearWallTopSingleLoad.DirectionVector(index >= 8 ? index - 4 : index % 4, shellgroup);
            for (int i = 0; i < pos.Length; i++)
                ShearWallTopSingleLoad.AddTopForce(shellgroup, pos[i] * scale, direction * (qassing[i] * scale * 1000), StaticCase, LoadType);
        }

        /// <summary>
        /// Runs on the element before meshing; its body does nothing to the element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadBeforeMesh(Structures.StructureElements.StructureElement element)
        {
               
        }
    }
}
