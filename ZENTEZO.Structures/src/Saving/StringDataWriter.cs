/*
 * Writes model data as UTF-16 text into a stream, using separator strings to mark fields so that a
 * matching reader can split them again. Nullable scalars, vectors and planes go between two '|õ'
 * separators, and a null scalar is replaced by a marker string from BinaryDataStrings. Arrays are
 * written as their count followed by each element. References to objects go out as save ids (Id
 * for a StructureBaseElement, otherwise -1) or as type names from Type.ToString. WriteLine ends a
 * record with the group separator instead of a newline.
 */
#define SURFACELOAD
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using System;
using System.IO;
using System.Windows.Media;
using ZENTEZO.Structures;
using System.Text;
using System.Linq;
using ZENTEZO.Graphics;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.DesingCodes.Bucklinglength;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.Grids.GridSystems;
using ZENTEZO.Structures.StructureElements.Frames;
using CoreApi.AutoSaving;


namespace ZENTEZO.Structures.Saving
{
    /// <summary>
    /// string BINARY okuma ve yazma yardımcıları
    /// </summary>
    public partial class StringDataWriter : StreamWriter
    {
        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian, which matches the Encoding property override.
        /// </summary>
        public StringDataWriter(Stream stream)
            : base(stream, Encoding.Unicode)
        {
        }

        /// <summary>
        /// Returning null makes numbers that TextWriter's Write overloads format use the current
        /// culture, so 2.5 can come out as "2,5" under a culture that uses a comma.
        /// </summary>
        public override IFormatProvider FormatProvider => null;

        #region Methods
        #region Yardımcı Functions

        public void WriteAnchorShape(Connections.Connectors.AnchorBolts.AnchorShapes.AnchorShapeBase shape)
        {
        }

        public void WriteChamfer(Connections.ConnectionParts.PlatesBase.CornersChamfer.ChamferBase chamfer)
        {
        }

        /// <summary>
        /// For example, 2.5 gives "|õ2.5|õ" under a culture that uses a dot, and null gives the
        /// STRING_NULLDOUBLE marker between the same two separators.
        /// </summary>
        public void WriteNullableDouble(in double? value)
        {
            WriteSeperator();
            if (value != null) Write(value.Value);
            else Write(BinaryDataStrings.STRING_NULLDOUBLE);
            WriteSeperator();
        }

        /// <summary>
        /// A present value is written as "True" or "False", and null is written as the
        /// STRING_NULLBOOL marker, framed like the double form.
        /// </summary>
        public void WriteNullableBool(in bool? value)
        {
            WriteSeperator();
            if (value != null) Write(value.Value);
            else Write(BinaryDataStrings.STRING_NULLBOOL);
            WriteSeperator();
        }

        /// <summary>
        /// This follows the same framing as the nullable double, with STRING_NULLFLOAT as the
        /// marker for null.
        /// </summary>
        public void WriteNullableFloat(in float? value)
        {
            WriteSeperator();
            if (value != null) Write(value.Value);
            else Write(BinaryDataStrings.STRING_NULLFLOAT);
            WriteSeperator();

        }


        #endregion

        #endregion

        /// <summary>
        /// A null string writes no text and switches AutoFlush on; from then on StreamWriter
        /// flushes after every write.
        /// </summary>
        public override void Write(string value)
        {
            if (value == null) AutoFlush = true;
            else base.Write(value);
        }
        #region Methods
        /// <summary>
        /// The field separator is internal, static and mutable, so changing it affects every writer
        /// and the public SeperatorString.
        /// </summary>
        internal static string seperatorstring = "|õ";

        /// <summary>
        /// The enum goes out as its Int32 value; Convert.ToInt32 throws OverflowException for an
        /// underlying value outside the Int32 range.
        /// </summary>
        public void WriteEnum<T>(T en) where T : Enum
        {
            Write(( Convert.ToInt32(en)));
        }


        /// <summary>
        /// The runtime type's full name comes first, then whatever WriteFilterData emits; a null
        /// filter throws at GetType.
        /// </summary>
        public void WriteSectionFilter(SectionFilter filter)
        {
            WriteType(filter.GetType());
            WriteFilterData(filter);
        }


        public void WriteNutWasherOption(Connections.Connectors.BoltConnectors.BoltNutWasherOption option)
        {
            // The four flags are joined in this order, for example "True!False!True!False".
            Write(string.Join("!", option.HasTopNut, option.HasBottomNut, option.HasTopWasher, option.HasBottomWasher));
        }


        /// <summary>
        /// Loads write their save id. Everything else writes a type marker or a save id first, then
        /// a selector's save id. Branches for object kinds no part of the program holds are left out.
        /// </summary>
        public void WriteDataBase(CoreApi.AutoSaving.AutoSavable obje)
        {
            if (obje is Load)
            {
                this.writesaveid(obje);
            }
            else
            {
                
                // Restraints, load combinations and geometric sections write only a fixed marker
                // string and no id.
                if (obje is NodeRestraint) Write(BinaryDataStrings.STRING_TTYPYRESTRAINEDJOİNT);
                else if (obje is LoadCombination) Write(BinaryDataStrings.STRING_TYE_LOADCOMBİNAsyon);
                else if (obje is SectionDesigner.GeometricSection) { Write(BinaryDataStrings.STRING_TTYPSECTİON); }
                else if (obje is LoadCase l) { Write("" + BinaryDataStrings.STRING_LLOCAD + l.CaseType); }
                else writesaveid(obje);
                // When a selector reached the final else branch, its id was already written there,
                // so the same id appears twice in a row.
                if (obje is SectionSelector sc) writesaveid(sc);
            }
        }

        public void WriteSplitInfo(ZENTEZO.Structures.FrameArray.SplitInfo info)
        {
        }

        public void WriteGroupElementList(StructureGroups.GroupElementList groupellist)
        {
           

        }

        /// <summary>
        /// A null object throws at GetType.
        /// </summary>
        public void WriteTypeObject(object obje)
        {
            WriteType(obje.GetType());
        }

        /// <summary>
        /// Type.ToString gives the namespace-qualified name without the assembly, for example
        /// "System.Int32"; for a generic type the type arguments are included.
        /// </summary>
        public void WriteType(Type tip)
        {
            this.Write(tip.ToString());
    
        }

        /// <summary>
        /// The Length is written first, then each element through the float overload; a null array
        /// throws at Length.
        /// </summary>
        public void Write(float[] values)
        {
            int count = values.Length;
            Write(count);
    
            for (int i = 0; i < count; i++)
            {
                Write(values[i]);
            }
        }


        public void Write(double[] values)
        {
            int count = values.Length;
            Write(count);
    
            for (int i = 0; i < count; i++)
            {
                Write(values[i]);
            }
        }
 
        /// <summary>
        /// Only the part's runtime type name is recorded; none of its members are written.
        /// </summary>
        public void WriteGeneralTrussDikme(StructureGroups.Truses.GeneralTrusses.TrussPartDikme chordpoints)
        {
            WriteType(chordpoints.GetType());
          

        }

        public void WriteGeneralTrussEğik(StructureGroups.Truses.GeneralTrusses.TrussPartEgik chordpoints)
        {
            WriteType(chordpoints.GetType());
          

        }

        public void WriteGeneralTrussX(StructureGroups.Truses.GeneralTrusses.TrussPartCapraz chordpoints)
        {
            WriteType(chordpoints.GetType());
            

        }

        public void WriteGeneralTrussZigzag(StructureGroups.Truses.GeneralTrusses.TrussPartZigZag chordpoints)
        {
            WriteType(chordpoints.GetType());
            

        }

        public void WriteChordPoints(StructureGroups.Truses.GeneralTrusses.TrusChordPoint[] chordpoints)
        {
            
            Write(chordpoints.Length);
            for (int i = 0; i < chordpoints.Length; i++)
            {
                Write(chordpoints[i]);
            }
        }

        /// <summary>
        /// The count comes first, then each value formatted with the current culture.
        /// </summary>
        public void Write(int[] values)
        {
            Write(values.Length);

            for (int i = 0; i < values.Length; i++)
            {
                Write(values[i]);
            }
        }

        /// <summary>
        /// Each element passes through the string override, so a null element writes nothing and
        /// turns AutoFlush on.
        /// </summary>
        public void Write(string[] values)
        {

            int count = values.Length;
            Write(count);

            for (int i = 0; i < values.Length; i++)
            {
                Write(values[i]);
            }
        }
       
        /// <summary>
        /// The selector's Id is written if it is a StructureBaseElement; otherwise -1 is written.
        /// </summary>
        public void Write(SectionSelector secselector)
        {
            writesaveid(secselector);
            
          
        }

        public void WriteSheetingSection(ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection sheetingsection)
        {
            Write(sheetingsection.Name);

            Write(sheetingsection.UnitAreaWeight);
            Write(sheetingsection.MaximumLength);
        }

        /// <summary>
        /// The deck's runtime type name is written, followed by the thickness that
        /// GetTotalThickness computes.
        /// </summary>
        public void WriteFloorSection(ZENTEZO.Structures.StructureElements.Floors.DeckSection sheetingsection)
        {
            Write(sheetingsection.GetType().ToString());

            Write(sheetingsection.GetTotalThickness());
        }

        public void WriteWire(ZENTEZO.Structures.StructureElements.SurfaceElements.Wire wire)
        {
        }

        /// <summary>
        /// Model objects are saved with their save number; other objects with id -1.
        /// </summary>
        public void writesaveid(AutoSavable obje) => Write(obje is StructureBaseElement ? (obje as StructureBaseElement).Id : -1);

        /// <summary>
        /// A null entry writes -1, because the is test fails on null; a null array throws at
        /// Length.
        /// </summary>
        public void writesaveid(AutoSavable[] obje)
        {
            int length = obje.Length;
            Write(length);
            for (int i = 0; i < length; i++)
            {
                AutoSavable obj = obje[i];
                writesaveid(obj);
            }
        }

        /// <summary>
        /// For example, (1, 2, 3) gives "|õ1_2_3|õ", with each number formatted in the current
        /// culture.
        /// </summary>
        public void Write(in Vector3d v)
        {
            WriteSeperator();
            Write(v.x);
            Write("_");
            Write(v.y);
            Write("_");
            Write(v.z);
            WriteSeperator();
        }

        /// <summary>
        /// The six values are written in the fixed order U1, U2, U3, R1, R2, R3.
        /// </summary>
        public void Write(ZENTEZO.Structures.StructureElements.Isalators.LinkStiffnes linkstiff)
        {
            Write(linkstiff.U1);
            Write(linkstiff.U2);
            Write(linkstiff.U3);
            Write(linkstiff.R1);
            Write(linkstiff.R2);
            Write(linkstiff.R3);
        }

        /// <summary>
        /// Only the KLInfo type name is written, so every instance produces identical text.
        /// </summary>
        public void Write(in ZENTEZO.Structures.DesingCodes.Bucklinglength.KLInfo v)
        {
            this.WriteType(typeof(ZENTEZO.Structures.DesingCodes.Bucklinglength.KLInfo));
        }

        /// <summary>
        /// Between two separators, the origin's x, y, z, then '*', then the normal's dA, dB, dC,
        /// each joined by '_': the form StringDataReader.ReadPlane3d reads.
        /// </summary>
        public void WritePlane(in PlaneD v)
        {
            WriteSeperator();
            // For example, origin (0, 0, 5) with normal (0, 0, 1) gives "0_0_5*0_0_1" between the
            // separators.
            Write(v.Origin.x + "_" + v.Origin.y + "_" + v.Origin.z + "*" + v.dA + "_" + v.dB + "_" + v.dC);
            WriteSeperator();
        }

        /// <summary>
        /// When there is no value, nothing at all is written, not even separators.
        /// </summary>
        public void WriteNullablePlane(Nullable<PlaneD> value)
        {
            if (value.HasValue) WritePlane(value.Value);
        }

        public void WriteVector(Vector3f[] values)
        {
            int count = values.Length;
            Write(count);
            for (int i = 0; i < count; i++)
            {
                Vector3f value = values[i];
                Write(value);
            }
        }

        /// <summary>
        /// The count is followed by one KLInfo type name per item, because each item goes through
        /// the in KLInfo overload.
        /// </summary>
        public void Write(KLInfo[] values)
        {
            int count = values.Length;
            Write(count);
            for (int i = 0; i < count; i++)
            {
                var item = values[i];
                Write(item);
            }
        }

        public void WriteVector(Vector3d[] values)
        {
            int count = values.Length;
            Write(count);
            for (int i = 0; i < count; i++)
            {
                Vector3d value = values[i];
                Write(value);
            }
        }

        public void WriteVector(Vector2d[] values)
        {
            int count = values.Length;
            Write(count);

            for (int i = 0; i < count; i++)
            {
                Vector2d value = values[i];
                Write(value);
            }
        }

        /// <summary>
        /// Each restraint flag becomes 1 or 0, so true, false, true gives "1_0_1".
        /// </summary>
        public void Write(ZENTEZO.FiniteElements.NodeRestraint v)
        {
            Write(string.Join("_", v.ToBoolArray().Select(x => x ? 1 : 0)));
        }

        /// <summary>
        /// The components are wrapped as a group by one leading and one trailing separator, with
        /// '_' between x, y and z, where StringDataReader.ReadVector3f splits them.
        /// </summary>
        public void WriteVector(Vector3f v)
        {
            WriteSeperator();
    
            Write(v.x);
            Write("_");
            Write(v.y);
            Write("_");
            Write(v.z);
            WriteSeperator();
        }

        /// <summary>
        /// This uses the same framing as the 3D form with two components, so (4, 5) gives
        /// "|õ4_5|õ".
        /// </summary>
        public void WriteVector(Vector2d v)
        {
            WriteSeperator();
    
            Write(v.x);
            Write("_");
            Write(v.y);
            WriteSeperator();
        }

        public void WriteVector(Vector2f v)
        {
            WriteSeperator();
    
            Write(v.x);
            Write("_");
            Write(v.y);
            WriteSeperator();
        }

        public void WriteSeperator() { Write(seperatorstring); }

        /// <summary>
        /// The R, G, B and A byte values are written in that order, followed by one separator.
        /// </summary>
        public void Write(System.Drawing.Color color) { Write(color.R); Write(color.G); Write(color.B); Write(color.A); WriteSeperator(); }

        /// <summary>
        /// A leading False or True lets the reader tell whether color data follows.
        /// </summary>
        public void WriteColor(Nullable<System.Windows.Media.Color> color)
        {
            if (color == null) Write(false);
            else
            {
                Write(true);
                Write(color.Value);
            }
        }
        #endregion

        /// <summary>
        /// Reports the same UTF-16 encoding that the constructor passes to the base writer.
        /// </summary>
        public override Encoding Encoding => Encoding.Unicode;

        public void WriteGroupInfo(string value)
        {
        }

        /// <summary>
        /// This calls base.Write directly and bypasses the null check in the override; a null value
        /// therefore writes only the group separator.
        /// </summary>
        public override void WriteLine(string value)
        {
            base.Write(value + GroupDataSeperatorString);
        }

        /// <summary>
        /// This group separator ends every WriteLine record in place of a newline.
        /// </summary>
        internal static string groupdateseperatorstring = "₹℗";

        public static string SeperatorString => seperatorstring;

        public static string GroupDataSeperatorString => groupdateseperatorstring;
    }
}
