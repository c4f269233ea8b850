using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace TeklaExport
{
    /// <summary>
    /// The objects of the exchange model that have been tried in the export (made into Tekla
    /// objects or given up on).
    /// </summary>
    public static class TryItExtensions
    {
        static readonly HashSet<object> denenen = new HashSet<object>();

        public static void SetAndroidTryIt(this object o) => denenen.Add(o);

        public static bool IsTried(this object o) => denenen.Contains(o);
    }

    /// <summary>
    /// What the exporters share: turning exchange points and part settings into Tekla's, and
    /// finding the Tekla part made for an exchange part.
    /// </summary>
    public abstract class ExportBase
    {
        protected ModelObject main;

        public ModelObject GetMainPart() => main;

        internal static Point P(TalmeBex.Points3d p) => p == null ? null : new Point(p.X, p.Y, p.Z);

        /// <summary>
        /// A part's profile, material, class, name, numbers and position from the exchange part.
        /// </summary>
        internal static void PartBilgi(Part part, TalmeBex.PartData o)
        {
            part.Name = o.Name;
            part.Profile.ProfileString = o.Profile;
            part.Material.MaterialString = o.Material;
            part.Class = o.Class;
            if (o.PartNumber != null)
                part.PartNumber = new NumberingSeries { Prefix = o.PartNumber.Prefix, StartNumber = o.PartNumber.Number };
            if (o.AssemblyNumber != null)
                part.AssemblyNumber = new NumberingSeries { Prefix = o.AssemblyNumber.Prefix, StartNumber = o.AssemblyNumber.Number };
            part.Position.Plane = (Position.PlaneEnum)o.Plane;
            part.Position.Depth = (Position.DepthEnum)o.Depth;
            part.Position.Rotation = (Position.RotationEnum)o.Rotation;
            part.Position.RotationOffset = o.RotationOffset;
        }

        /// <summary>
        /// The Tekla part of an exchange part: from the dictionary when it is there, else the part
        /// of the open model with its name.
        /// </summary>
        internal static Part Bul(TalmeBex.PartData o, Model model, Dictionary<object, ModelObject> dictionary)
        {
            if (o == null) return null;
            if (dictionary != null && dictionary.TryGetValue(o, out ModelObject m)) return m as Part;
            return model.GetModelObjectSelector().GetAllObjects().OfType<Part>().FirstOrDefault(p => p.Name == o.Name);
        }
    }

    public class ExportBeam : ExportBase
    {
        TalmeBex.BeamData kaynak;

        /// <summary>
        /// A beam, column or strip footing from start to end.
        /// </summary>
        public void Create(TalmeBex.BeamData o, Model model, Part father, Dictionary<object, ModelObject> dictionary)
        {
            kaynak = o;
            Beam beam = new Beam(o.BeamType == TalmeBex.BeamType.Column ? Beam.BeamTypeEnum.COLUMN : o.BeamType == TalmeBex.BeamType.SürekliTemel ? Beam.BeamTypeEnum.STRIP_FOOTING : Beam.BeamTypeEnum.BEAM)
            {
                StartPoint = P(o.Start),
                EndPoint = P(o.End)
            };
            PartBilgi(beam, o);
            if (beam.Insert()) main = beam;
        }

        /// <summary>
        /// Marks the exchange member as tried, made into a beam or not.
        /// </summary>
        public void CallingThing() => kaynak?.SetAndroidTryIt();
    }

    public class PlateExport : ExportBase
    {
        /// <summary>
        /// A contour plate through the plate's corners.
        /// </summary>
        public void Create(TalmeBex.PlateData o, Model model)
        {
            ContourPlate plate = new ContourPlate();
            foreach (TalmeBex.Points3d p in o.PlatePoints ?? new TalmeBex.Points3d[0])
                plate.AddContourPoint(new ContourPoint(P(p)));
            PartBilgi(plate, o);
            if (plate.Insert()) main = plate;
        }
    }

    public class FloorExport : ExportBase
    {
        public void Create(TalmeBex.FloorData o, Model model)
        {
            ContourPlate plate = new ContourPlate();
            foreach (TalmeBex.Points3d p in o.Points ?? new TalmeBex.Points3d[0])
                plate.AddContourPoint(new ContourPoint(P(p)));
            PartBilgi(plate, o);
            if (plate.Insert()) main = plate;
        }
    }

    public class ShearWallExport : ExportBase
    {
        /// <summary>
        /// A panel from the wall's start to its end.
        /// </summary>
        public void Create(TalmeBex.ShearWallPart o, Model model)
        {
            Beam panel = new Beam(Beam.BeamTypeEnum.PANEL) { StartPoint = P(o.StartPoint), EndPoint = P(o.EndPoint) };
            PartBilgi(panel, o);
            if (panel.Insert()) main = panel;
        }
    }

    /// <summary>
    /// A bolt array joining the bolt's first part to its second (and the others to both), from
    /// FirstPosition to SecondPosition, its bolts turned to the side the exporter stands for.
    /// </summary>
    public abstract class BoltExportBase : ExportBase
    {
        protected abstract Position.RotationEnum Yon { get; }

        public void Create(TalmeBex.BoltPart o, Model model)
        {
            Part[] parcalar = (o.ConnectedElements ?? new TalmeBex.PartData[0]).Select(p => Bul(p, model, null)).Where(p => p != null).ToArray();
            if (parcalar.Length < 2) return;
            BoltArray bolt = new BoltArray
            {
                PartToBoltTo = parcalar[0],
                PartToBeBolted = parcalar[1],
                BoltSize = o.BoltSize,
                BoltStandard = o.BoltStandard,
                BoltType = (Bolt.BoltTypeEnum)o.BoltType,
                CutLength = o.CutLenght ?? 0,
                Bolt1 = o.Bolt,
                Washer1 = o.Washer1,
                Washer2 = o.Washer2,
                Washer3 = o.Washer3,
                Nut1 = o.Nut1,
                Nut2 = o.Nut2,
                FirstPosition = P(o.FirstPosition),
                SecondPosition = P(o.SecondPosition)
            };
            bolt.OtherPartsToBolt.AddRange(parcalar.Skip(2));
            bolt.Position.Rotation = Yon;
            bolt.Position.RotationOffset = o.RotationOfset;
            foreach (double x in o.XDistances) bolt.AddBoltDistX(x);
            foreach (double y in o.YDistances) bolt.AddBoltDistY(y);
            if (bolt.Insert()) main = bolt;
        }
    }

    public class FrontwardBoltExport : BoltExportBase
    {
        protected override Position.RotationEnum Yon => Position.RotationEnum.FRONT;
    }

    public class TopSideBoltExport : BoltExportBase
    {
        protected override Position.RotationEnum Yon => Position.RotationEnum.TOP;
    }

    public class LaterialBoltExport : BoltExportBase
    {
        protected override Position.RotationEnum Yon => Position.RotationEnum.BACK;
    }

    public class BoxBoltExport : BoltExportBase
    {
        protected override Position.RotationEnum Yon => Position.RotationEnum.BELOW;
    }

    public class WeldExport : ExportBase
    {
        /// <summary>
        /// A weld of the first secondary part to the first main part.
        /// </summary>
        public void Create(TalmeBex.WeldPart o, Model model, Dictionary<object, ModelObject> dictionary)
        {
            Part ana = Bul(o.Main?.FirstOrDefault(), model, dictionary), ikinci = Bul(o.Secondary?.FirstOrDefault(), model, dictionary);
            if (ana == null || ikinci == null) return;
            Weld weld = new Weld
            {
                MainObject = ana,
                SecondaryObject = ikinci,
                SizeAbove = o.SizeAbove,
                SizeBelow = o.SizeBelow,
                EffectiveThroatAbove = o.EffectiveThroatAbove,
                EffectiveThroatBelow = o.EffectiveThroatBelow,
                ShopWeld = o.ShopWeld,
                RotationOffset = o.RotationOfset
            };
            if (weld.Insert()) main = weld;
        }
    }

    /// <summary>
    /// The operative part cut out of the father part; the operative part itself then leaves the
    /// model, as a cutting part does.
    /// </summary>
    public class BooleanCut
    {
        readonly TalmeBex.BooleanCutData o;
        readonly Model model;
        readonly Dictionary<object, ModelObject> dictionary;

        public bool CaTryIt;

        public BooleanCut(TalmeBex.BooleanCutData o, Model model, Dictionary<object, ModelObject> dictionary)
        {
            this.o = o;
            this.model = model;
            this.dictionary = dictionary;
        }

        public void Create()
        {
            Part father = ExportBase.Bul(o.Father, model, dictionary), kesen = ExportBase.Bul(o.OperativePart, model, dictionary);
            if (father == null || kesen == null) return;
            BooleanPart cut = new BooleanPart { Father = father, Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT };
            cut.SetOperativePart(kesen);
            if (cut.Insert()) kesen.Delete();
        }

        public ModelObject GetMainPart() => null;
    }

    public class CheckObjects
    {
        /// <summary>
        /// A bolt of the size between the two parts, offset PlaneOffset from its plane; with
        /// Ters the bolts run from the second part to the first.
        /// </summary>
        public static Bolt CreateBolt(double PlaneOffset, double BoltSize, bool Ters, ModelObject PartToBoltTo, ModelObject PartToBeBolted)
        {
            BoltArray bolt = new BoltArray
            {
                PartToBoltTo = (Ters ? PartToBeBolted : PartToBoltTo) as Part,
                PartToBeBolted = (Ters ? PartToBoltTo : PartToBeBolted) as Part,
                BoltSize = BoltSize
            };
            bolt.Position.PlaneOffset = PlaneOffset;
            bolt.Insert();
            return bolt;
        }
    }
}

namespace TeklaExport.FittingExport
{
    public class FittingExport : ExportBase
    {
        /// <summary>
        /// The reference part (father) cut at the fitting's plane.
        /// </summary>
        public void Create(TalmeBex.PartData father, TalmeBex.Fitting o, Model model, Dictionary<object, ModelObject> dictionary)
        {
            Part part = Bul(father ?? o.Parent, model, dictionary);
            if (part == null) return;
            Fitting fit = new Fitting
            {
                Father = part,
                Plane = new Plane
                {
                    Origin = P(o.Origin),
                    AxisX = o.AxisX == null ? null : new Vector(o.AxisX.X, o.AxisX.Y, o.AxisX.Z),
                    AxisY = o.AxisY == null ? null : new Vector(o.AxisY.X, o.AxisY.Y, o.AxisY.Z)
                }
            };
            if (fit.Insert()) main = fit;
        }
    }
}
