using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CopyOperations;

namespace ZENTEZO.Structures.StructureElements.Walls
{
    public abstract partial class Wall
    {
        /// <summary>
        /// One control per hole of the wall.
        /// </summary>
        protected List<SolidBrepControl> _solidHoles = new List<SolidBrepControl>();

        /// <summary>
        /// The wall body: the bound outline (the wall's centre) extruded by the given thickness
        /// along the normal, half on either side.
        /// </summary>
        protected Solid CreateInnerSoldid(double thickness)
        {
            return new Solid(Wires[0].GetPoints(Normal * -thickness / 2), Normal, thickness);
        }

        /// <summary>
        /// Takes the source's outline moved by the matrix.
        /// </summary>
        public void CopyMatrix(ShapeElementBase source, MatrixDG matrix)
        {
            Wires = source.Wires.ConvertAll(w => w.CreateCopy());
            var data = new CopyData() { Transform = matrix };
            foreach (var wire in Wires)
            {
                wire.TransForm(data);
            }
            Normal = data.TransformNormal(source.Normal);
            _wallSolid = null;
        }
    }

    /// <summary>
    /// The solid of one hole of a wall.
    /// </summary>
    public class SolidBrepControl
    {
        public SolidBrep Solid;
    }

    /// <summary>
    /// The elements a wall carries.
    /// </summary>
    public class IcerikCollection : List<StructureElement>
    {
        /// <summary>
        /// Adds a copy of every element, made with the copy data.
        /// </summary>
        public void CreateCopy(CopyData data, CopyMode mode)
        {
            foreach (var item in this.ToArray())
            {
                if (item.CreateCopy(data) is StructureElement copy)
                {
                    Add(copy);
                }
            }
        }

        /// <summary>
        /// Drops the contents (they are rebuilt from the wall).
        /// </summary>
        public void Reset()
        {
            Clear();
        }

        /// <summary>
        /// The water lines laid in the element.
        /// </summary>
        public List<WaterCreationLine> WaterCreationLines { get; } = new List<WaterCreationLine>();
    }

    /// <summary>
    /// A water line laid in an element: a pipe of diameter Dia from Start to End.
    /// </summary>
    public class WaterCreationLine
    {
        public Vector3d Start;
        public Vector3d End;
        public double Dia;

        /// <summary>
        /// The pipe's solid.
        /// </summary>
        public Solid CreateEntity() => Sheetings.Profiles.Curve.Tube(Start, End, Dia / 2);
    }
}
