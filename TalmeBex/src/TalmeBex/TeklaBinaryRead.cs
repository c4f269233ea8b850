/*
 * Writes the model to one binary file and reads it back. Points get null-flag helpers built on the
 * Saver writer and reader. Save resets every save id and writes sections in a fixed order: grid,
 * parts, welds, bolts, plane cuts, boolean cuts. Each part is written with its type name and a
 * fresh id, so the later sections can refer to parts by id. ReadFile reads the sections in the
 * same order and builds each part from its stored type before any section that refers to it. Every
 * field must be read in exactly the order it was written, since the file holds no field names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Saver;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    /// <summary>
    /// Point read and write helpers; each Read method must match the layout of its Write overload.
    /// </summary>
    public static class SavingExtension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(this BinaryObjectWriter writer, Points3d vector3d)
        {
            // A presence flag comes first. A null point costs one byte, and a present one costs
            // 25: the flag plus three eight-byte doubles.
            writer.Write(vector3d != null);
            if (vector3d == null) return;
            writer.Write(vector3d.X);
            writer.Write(vector3d.Y);
            writer.Write(vector3d.Z);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Write(this BinaryObjectWriter writer, Points3d[] vector3d)
        {
            // WriteArrayInfo writes the count, and for a null or empty array that count is 0 with
            // nothing after it. Null entries inside the array still take one false flag each.
            if (writer.WriteArrayInfo(vector3d))
                foreach (Points3d p in vector3d) writer.Write(p);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Points3d ReadPoint3d(this BinaryObjectReader reader)
        {
            if (!reader.ReadBoolean()) return null;
            // C# evaluates arguments left to right, so the three doubles are read as X, Y, Z in
            // the order they were written.
            return new Points3d(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Points3d[] ReadPoint3dArray(this BinaryObjectReader reader)
        {
            reader.ReadArrayInfo(out Points3d[] ret);
            // Fills each slot of the array ReadArrayInfo gives back with one point, in the order
            // Write(Points3d[]) wrote them.
            for (int i = 0; i < ret.Length; i++) ret[i] = reader.ReadPoint3d();
            return ret;
        }
    }

    /// <summary>
    /// Whole model held as lists, one per kind of object, written to and read from a single file.
    /// </summary>
    public class Yapı
    {
        public GridData Grid;
        public List<PartData> elemanlar;
        public List<WeldPart> welds;
        public List<BoltPart> bolts;
        public List<Fitting> planecuts;
        public List<BooleanCutData> booleancuts;

        /// <summary>
        /// Parts are referenced by save id from welds, bolts and cuts, so they need ids before
        /// those are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Save(string filename)
        {
            // The grid, then each part with its type and its id, then the welds, bolts and cuts
            // that refer to the parts by id. Ids are given anew on every save.
            var parts = elemanlar ?? new List<PartData>();
            // writesaveid keeps any id an object already has, and each new writer's counter starts
            // at zero. Clearing every id first keeps numbers left over from an earlier save from
            // mixing with the new ones.
            foreach (SaveObjeBase o in parts.Cast<SaveObjeBase>().Concat(welds ?? new List<WeldPart>()).Concat(bolts ?? new List<BoltPart>())
                .Concat(planecuts ?? new List<Fitting>()).Concat(booleancuts ?? new List<BooleanCutData>()))
                o.savable_id = null;
            // File.Create replaces any existing file. Disposing the writer closes the stream when
            // the block ends.
            using (var writer = new BinaryObjectWriter(File.Create(filename)))
            {
                // A grid flag, then six strings, each with its own null flag from the overridden
                // Write(string).
                writer.Write(Grid != null);
                if (Grid != null)
                {
                    writer.Write(Grid.LabelX);
                    writer.Write(Grid.LabelY);
                    writer.Write(Grid.LabelZ);
                    writer.Write(Grid.CoordinateX);
                    writer.Write(Grid.CoordinateY);
                    writer.Write(Grid.CoordinateZ);
                }
                // The part count, then for each part its type name, its id and its fields. Because
                // ids were cleared, three parts get ids 1, 2 and 3 in list order.
                writer.WriteArrayInfo(parts);
                foreach (PartData part in parts)
                {
                    writer.Write(part.GetType());
                    writer.writesaveid(part);
                    WritePartData(writer, part);
                }
                // A null list writes a count of 0, and the loop then runs over an empty list, so
                // nothing more is written.
                writer.WriteArrayInfo(welds);
                foreach (WeldPart w in welds ?? new List<WeldPart>())
                {
                    writer.Write(w.SizeBelow);
                    writer.Write(w.SizeAbove);
                    writer.Write(w.EffectiveThroatAbove);
                    writer.Write(w.EffectiveThroatBelow);
                    writer.Write(w.ShopWeld);
                    writer.Write(w.RotationOfset);
                    // Main and Secondary are written as arrays of ids: a count, then one id per
                    // entry, with -1 for a null entry.
                    writer.writesaveid(w.Main);
                    writer.writesaveid(w.Secondary);
                }
                writer.WriteArrayInfo(bolts);
                foreach (BoltPart b in bolts ?? new List<BoltPart>())
                {
                    writer.writesaveid(b.ConnectedElements);
                    // WriteEnum stores the enum as a four-byte int through Convert.ToInt32.
                    writer.WriteEnum(b.RotateType);
                    writer.Write(b.RotationOfset);
                    // The six part flags go out as one bool array, a count of 6 followed by six
                    // bytes. ReadFile takes them back by index 0 to 5 in this order.
                    writer.Write(new[] { b.Bolt, b.Washer1, b.Washer2, b.Washer3, b.Nut1, b.Nut2 });
                    writer.WriteEnum(b.BoltType);
                    writer.Write(b.BoltSize);
                    writer.Write(b.BoltStandard);
                    writer.Write(b.BoltDirection);
                    writer.WriteNullableDouble(b.CutLenght);
                    writer.Write(b.FirstPosition);
                    writer.Write(b.SecondPosition);
                    // Distances are written as plain double arrays. ReadFile rebuilds them one
                    // value at a time.
                    writer.Write(b.XDistances.ToArray());
                    writer.Write(b.YDistances.ToArray());
                }
                writer.WriteArrayInfo(planecuts);
                foreach (Fitting c in planecuts ?? new List<Fitting>())
                {
                    writer.Write(c.Origin);
                    writer.Write(c.AxisX);
                    writer.Write(c.AxisY);
                    // Parent is a single id, so -1 is written when it is null.
                    writer.writesaveid(c.Parent);
                }
                writer.WriteArrayInfo(booleancuts);
                foreach (BooleanCutData c in booleancuts ?? new List<BooleanCutData>())
                {
                    writer.writesaveid(c.Father);
                    writer.writesaveid(c.OperativePart);
                }
            }
        }

        /// <summary>
        /// Static factory that builds a new model from a file written by Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Yapı ReadFile(string filename)
        {
            Yapı y = new Yapı();
            using (var reader = new BinaryObjectReader(File.OpenRead(filename)))
            {
                // Object initializers assign in textual order, so the six strings are read in the
                // order Save wrote them.
                if (reader.ReadBoolean())
                    y.Grid = new GridData
                    {
                        LabelX = reader.ReadString(),
                        LabelY = reader.ReadString(),
                        LabelZ = reader.ReadString(),
                        CoordinateX = reader.ReadString(),
                        CoordinateY = reader.ReadString(),
                        CoordinateZ = reader.ReadString()
                    };
                reader.ReadArrayInfo(out PartData[] parts);
                for (int i = 0; i < parts.Length; i++)
                {
                    // The stored type name decides which PartData subclass is created, and so
                    // which extra fields the switch in ReadPartData reads. The type needs a public
                    // parameterless constructor.
                    parts[i] = (PartData)Activator.CreateInstance(reader.ReadType());
                    // The id follows the type name here, matching the order Save uses.
                    reader.ReadObjectsaveId(parts[i]);
                    ReadPartData(reader, parts[i]);
                }
                y.elemanlar = parts.ToList();
                reader.ReadArrayInfo(out WeldPart[] welds);
                // All parts are read before any weld, so the ids the welds refer to belong to
                // parts already read. The four sizes follow the same Below, Above, Above, Below
                // order as Save.
                for (int i = 0; i < welds.Length; i++)
                    welds[i] = new WeldPart
                    {
                        SizeBelow = reader.ReadDouble(),
                        SizeAbove = reader.ReadDouble(),
                        EffectiveThroatAbove = reader.ReadDouble(),
                        EffectiveThroatBelow = reader.ReadDouble(),
                        ShopWeld = reader.ReadBoolean(),
                        RotationOfset = reader.ReadDouble(),
                        Main = reader.ReadObjectArayFromIds<PartData>(),
                        Secondary = reader.ReadObjectArayFromIds<PartData>()
                    };
                y.welds = welds.ToList();
                reader.ReadArrayInfo(out BoltPart[] bolts);
                for (int i = 0; i < bolts.Length; i++)
                {
                    BoltPart b = bolts[i] = new BoltPart
                    {
                        ConnectedElements = reader.ReadObjectArayFromIds<PartData>(),
                        RotateType = reader.ReadEnum<RotationEnum>(),
                        RotationOfset = reader.ReadDouble()
                    };
                    // Indexes 0 to 5 match the order Bolt, Washer1, Washer2, Washer3, Nut1, Nut2
                    // used when writing.
                    bool[] parca = reader.ReadBoolArray();
                    b.Bolt = parca[0];
                    b.Washer1 = parca[1];
                    b.Washer2 = parca[2];
                    b.Washer3 = parca[3];
                    b.Nut1 = parca[4];
                    b.Nut2 = parca[5];
                    b.BoltType = reader.ReadEnum<BoltTypeEnum>();
                    b.BoltSize = reader.ReadDouble();
                    b.BoltStandard = reader.ReadString();
                    b.BoltDirection = reader.ReadString();
                    b.CutLenght = reader.ReadNullableDouble();
                    b.FirstPosition = reader.ReadPoint3d();
                    b.SecondPosition = reader.ReadPoint3d();
                    // Distances are added through AddBoltDistX and AddBoltDistY, one value at a
                    // time, rather than assigned as a list.
                    foreach (double d in reader.ReadDoubleArray()) b.AddBoltDistX(d);
                    foreach (double d in reader.ReadDoubleArray()) b.AddBoltDistY(d);
                }
                y.bolts = bolts.ToList();
                reader.ReadArrayInfo(out Fitting[] fits);
                for (int i = 0; i < fits.Length; i++)
                    fits[i] = new Fitting { Origin = reader.ReadPoint3d(), AxisX = reader.ReadPoint3d(), AxisY = reader.ReadPoint3d(), Parent = reader.ReadObjectFromId<PartData>() };
                y.planecuts = fits.ToList();
                reader.ReadArrayInfo(out BooleanCutData[] cuts);
                for (int i = 0; i < cuts.Length; i++)
                    cuts[i] = new BooleanCutData { Father = reader.ReadObjectFromId<PartData>(), OperativePart = reader.ReadObjectFromId<PartData>() };
                y.booleancuts = cuts.ToList();
            }
            return y;
        }


        /// <summary>
        /// Must read fields in the same order that WritePartData writes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadPartData(BinaryObjectReader reader, PartData part)
        {
            // The common fields, in the exact order WritePartData writes them.
            part.BooleanOperativeObject = reader.ReadBoolean();
            part.Name = reader.ReadString();
            part.Profile = reader.ReadString();
            part.Material = reader.ReadString();
            part.Class = reader.ReadString();
            part.AssemblyNumber = ReadNumbering(reader);
            part.PartNumber = ReadNumbering(reader);
            part.Plane = reader.ReadEnum<PlaneEnum>();
            part.Depth = reader.ReadEnum<DepthEnum>();
            part.Rotation = reader.ReadEnum<RotationEnum>();
            part.RotationOffset = reader.ReadDouble();
            part.IsConnectionElement = reader.ReadBoolean();
            // The runtime type picks the extra fields. A subclass matching none of these cases
            // reads only the common fields. The first matching case wins, and the order matches
            // WritePartData.
            switch (part)
            {
                case BeamData b:
                    b.Start = reader.ReadPoint3d();
                    b.End = reader.ReadPoint3d();
                    b.MidPoints = reader.ReadPoint3d();
                    b.BeamType = reader.ReadEnum<BeamType>();
                    break;
                case PlateData p:
                    p.PlatePoints = reader.ReadPoint3dArray();
                    break;
                case FloorData f:
                    f.Points = reader.ReadPoint3dArray();
                    break;
                case ShearWallPart s:
                    s.StartPoint = reader.ReadPoint3d();
                    s.EndPoint = reader.ReadPoint3d();
                    break;
            }

            // A false flag means no numbering and yields null. Otherwise a prefix string and a
            // four-byte int follow.
            Numbering ReadNumbering(BinaryObjectReader r) => r.ReadBoolean() ? new Numbering { Prefix = r.ReadString(), Number = r.ReadInt32() } : null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WritePartData(BinaryObjectWriter writer, PartData part)
        {
            writer.Write(part.BooleanOperativeObject);
            writer.Write(part.Name);
            writer.Write(part.Profile);
            writer.Write(part.Material);
            writer.Write(part.Class);
            // The two numberings go out in a fixed order, AssemblyNumber then PartNumber, which is
            // the order ReadPartData reads them back.
            foreach (Numbering n in new[] { part.AssemblyNumber, part.PartNumber })
            {
                writer.Write(n != null);
                if (n == null) continue;
                writer.Write(n.Prefix);
                // The number is read back with ReadInt32, so it must be written as a four-byte
                // int.
                writer.Write(n.Number);
            }
            writer.WriteEnum(part.Plane);
            writer.WriteEnum(part.Depth);
            writer.WriteEnum(part.Rotation);
            writer.Write(part.RotationOffset);
            writer.Write(part.IsConnectionElement);
            switch (part)
            {
                // Same cases in the same order as ReadPartData, so a part's extra fields are
                // always read by the branch that wrote them.
                case BeamData b:
                    writer.Write(b.Start);
                    writer.Write(b.End);
                    writer.Write(b.MidPoints);
                    writer.WriteEnum(b.BeamType);
                    break;
                case PlateData p:
                    writer.Write(p.PlatePoints);
                    break;
                case FloorData f:
                    writer.Write(f.Points);
                    break;
                case ShearWallPart s:
                    writer.Write(s.StartPoint);
                    writer.Write(s.EndPoint);
                    break;
            }
        }
    }
}
