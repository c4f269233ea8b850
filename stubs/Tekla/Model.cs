// Stand-in for the Tekla Structures Open API: Tekla Structures is a host program that is not
// rebuilt. A Model is a connection to the one open model of the host; here that model is a list
// that keeps every object inserted into it (parts with their points and profiles, bolts, welds,
// cuts, fittings), so that a run shows what was exported.
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures
{
    public class Identifier
    {
        public int ID { get; set; }
    }
}

namespace Tekla.Structures.Model
{
    public class Model
    {
        static readonly List<ModelObject> objects = new List<ModelObject>();
        static int lastId;

        /// <summary>The objects of the open model, in the order they were inserted.</summary>
        public IList<ModelObject> Objects => objects.AsReadOnly();

        /// <summary>
        /// Always true in this stub, even with no host running; the Open API's GetConnectionStatus
        /// gives false when no open Tekla Structures model can be reached.
        /// </summary>
        public bool GetConnectionStatus() => true;

        public ModelObject SelectModelObject(Identifier ID) => objects.Find(o => o.Identifier.ID == ID.ID);

        /// <summary>
        /// Always true here and sends nothing anywhere, since inserted objects are already in the
        /// static list; the Open API's CommitChanges pushes pending changes to the open model.
        /// </summary>
        public bool CommitChanges() => true;

        public ModelObjectSelector GetModelObjectSelector() => new ModelObjectSelector();

        internal static bool Insert(ModelObject o)
        {
            if (objects.Contains(o)) return false;
            o.Identifier.ID = ++lastId;
            objects.Add(o);
            return true;
        }

        internal static bool Delete(ModelObject o) => objects.Remove(o);

        /// <summary>Empties the open model.</summary>
        public static void Clear() => objects.Clear();
    }

    public class ModelObjectSelector
    {
        /// <summary>
        /// Gives a snapshot copy of the static list, so objects inserted or deleted while it is
        /// being walked do not change it; the Open API returns a ModelObjectEnumerator instead.
        /// </summary>
        public IEnumerable<ModelObject> GetAllObjects() => new List<ModelObject>(new Model().Objects);
    }

    public abstract class ModelObject
    {
        public Identifier Identifier { get; set; } = new Identifier();

        public bool Insert() => Model.Insert(this);

        /// <summary>
        /// Changes nothing in this stub. It only reports whether Insert ever gave the object an ID,
        /// so an object that was inserted and then deleted still gives true. The Open API's Modify
        /// writes the object's changed properties into the model.
        /// </summary>
        public bool Modify() => Identifier.ID != 0;

        public bool Delete() => Model.Delete(this);
    }

    public class Profile
    {
        public string ProfileString { get; set; }
    }

    public class Material
    {
        public string MaterialString { get; set; }
    }

    public class NumberingSeries
    {
        public string Prefix { get; set; }
        public int StartNumber { get; set; }
    }

    public class Position
    {
        public enum PlaneEnum { MIDDLE, LEFT, RIGHT }
        public enum DepthEnum { MIDDLE, FRONT, BEHIND }
        public enum RotationEnum { FRONT, TOP, BACK, BELOW }

        public PlaneEnum Plane { get; set; }
        public double PlaneOffset { get; set; }
        public DepthEnum Depth { get; set; }
        public RotationEnum Rotation { get; set; }
        public double RotationOffset { get; set; }
    }

    public abstract class Part : ModelObject
    {
        public string Name { get; set; }
        public string Class { get; set; }
        public Profile Profile { get; set; } = new Profile();
        public Material Material { get; set; } = new Material();
        public Position Position { get; set; } = new Position();
        public NumberingSeries PartNumber { get; set; } = new NumberingSeries();
        public NumberingSeries AssemblyNumber { get; set; } = new NumberingSeries();
    }

    public class Beam : Part
    {
        public enum BeamTypeEnum { BEAM, COLUMN, STRIP_FOOTING, PANEL }

        public Beam()
        {
        }

        public Beam(BeamTypeEnum beamType)
        {
            Type = beamType;
        }

        public BeamTypeEnum Type { get; set; }
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }
    }

    public class ContourPoint : Point
    {
        public ContourPoint(Point point)
            : base(point.X, point.Y, point.Z)
        {
        }
    }

    public class Contour
    {
        public List<ContourPoint> ContourPoints { get; } = new List<ContourPoint>();
    }

    public class ContourPlate : Part
    {
        public Contour Contour { get; set; } = new Contour();

        public bool AddContourPoint(ContourPoint point)
        {
            Contour.ContourPoints.Add(point);
            return true;
        }
    }

    /// <summary>A bolt group: the parts it joins, its bolts' size and standard, and where it
    /// runs, from FirstPosition to SecondPosition.</summary>
    public class Bolt : ModelObject
    {
        public enum BoltTypeEnum { BOLT_TYPE_SITE, BOLT_TYPE_WORKSHOP }

        public Part PartToBoltTo { get; set; }
        public Part PartToBeBolted { get; set; }
        public List<Part> OtherPartsToBolt { get; } = new List<Part>();
        public double BoltSize { get; set; }
        public string BoltStandard { get; set; }
        public BoltTypeEnum BoltType { get; set; }
        public double CutLength { get; set; }
        public bool Bolt1 { get; set; }
        public bool Washer1 { get; set; }
        public bool Washer2 { get; set; }
        public bool Washer3 { get; set; }
        public bool Nut1 { get; set; }
        public bool Nut2 { get; set; }
        public Point FirstPosition { get; set; }
        public Point SecondPosition { get; set; }
        public Position Position { get; set; } = new Position();

        public Position GetPosition() => Position;
    }

    /// <summary>Bolts in rows and columns at the given spacings.</summary>
    public class BoltArray : Bolt
    {
        readonly List<double> x = new List<double>(), y = new List<double>();

        public bool AddBoltDistX(double DistX)
        {
            x.Add(DistX);
            return true;
        }

        public bool AddBoltDistY(double DistY)
        {
            y.Add(DistY);
            return true;
        }

        public int GetBoltDistXCount() => x.Count;
        public int GetBoltDistYCount() => y.Count;
        public double GetBoltDistX(int Index) => x[Index];
        public double GetBoltDistY(int Index) => y[Index];
    }

    public class Weld : ModelObject
    {
        public ModelObject MainObject { get; set; }
        public ModelObject SecondaryObject { get; set; }
        public double SizeAbove { get; set; }
        public double SizeBelow { get; set; }
        public double EffectiveThroatAbove { get; set; }
        public double EffectiveThroatBelow { get; set; }
        public bool ShopWeld { get; set; }
        public double RotationOffset { get; set; }
    }

    /// <summary>OperativePart cut out of Father.</summary>
    public class BooleanPart : ModelObject
    {
        public enum BooleanTypeEnum { BOOLEAN_ADD, BOOLEAN_CUT }

        public ModelObject Father { get; set; }
        public Part OperativePart { get; set; }
        public BooleanTypeEnum Type { get; set; } = BooleanTypeEnum.BOOLEAN_CUT;

        public bool SetOperativePart(Part part)
        {
            OperativePart = part;
            return true;
        }
    }

    public class Plane
    {
        public Point Origin { get; set; }
        public Vector AxisX { get; set; }
        public Vector AxisY { get; set; }
    }

    /// <summary>Father cut at Plane.</summary>
    public class Fitting : ModelObject
    {
        public ModelObject Father { get; set; }
        public Plane Plane { get; set; }
    }
}
