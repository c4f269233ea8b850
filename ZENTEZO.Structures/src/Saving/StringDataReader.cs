/*
 * Turns the text fields of a saved model back into structural objects, vectors, colours, enums and
 * object references. Each reader splits its input on a fixed separator ('-', '_', '!', '*', '|'),
 * parses the parts through the shared ReadInt, ReadDouble and ReadFloat helpers, and fills a new
 * object; keyed records are looked up with Finddata or FinddataStartWith, which return
 * key/remainder pairs. Two static fields are shared by every call: a number format that fixes '.'
 * as the decimal separator, and a DatabaseobjectWriter through which saved integer ids are
 * resolved to objects or registered. Most readers throw when a separator or key is absent, while
 * the scalar helpers fall back to 0 or double.MinValue.
 */
using CoreApi.GlobalClasses;
using CoreApi.AutoSaving;
using ZENTEZO;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DataBases;
using ZENTEZO.Structures.DesingCodes.Bucklinglength;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Structures.StructureElements.Isalators;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Structures.StructureGroups;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnitConversionLib;
namespace ZENTEZO.Structures.Saving
{
  public partial class StringDataReader
  {
    /// <summary>
    /// Shared parse format for every double and float read here, so saved numbers parse the same on
    /// any machine culture.
    /// </summary>
    internal static NumberFormatInfo numberformat;
    /// <summary>
    /// Shared lookup and registration store: ReadObjectFromId, ReadDataBaseObject and
    /// ReadObjectsaveId all resolve integer ids through this one instance.
    /// </summary>
    public static DatabaseobjectWriter databasewriter;
    /// <summary>
    /// Runs once before first use, so both fields are set before any reader runs.
    /// </summary>
    static StringDataReader()
    {
      StringDataReader.databasewriter = new DatabaseobjectWriter();
      StringDataReader.numberformat = new NumberFormatInfo();
      StringDataReader.numberformat.NumberDecimalSeparator =".";
      StringDataReader.numberformat.NumberGroupSeparator = ",";
  }

    /// <summary>
    /// Always builds an AnchorShapeL; the '-' separated fields are matched by key prefix, and the
    /// key spellings must stay exactly as written or Finddata finds nothing and indexing [0] throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes.AnchorShapeBase ReadAnchorShape(string data)
    {
      ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes.AnchorShapeBase anchorShapeBase = new ZENTEZO.Structures.Connections.Connectors.AnchorBolts.AnchorShapes.AnchorShapeL();
      string[] arrayinfos = data.Split('-');
      anchorShapeBase.Elevation = StringDataReader.ReadDouble(StringDataReader.Finddata("Elevaiton", arrayinfos)[0][1]);
      string[][] strArray1 = StringDataReader.Finddata("Isembedded", arrayinfos);
      // A missing or unparsable value leaves IsEmbedded false, through readNullableBool and
      // GetValueOrDefault.
      Nullable<bool> nullable = StringDataReader.readNullableBool(strArray1[0][1]);
      anchorShapeBase.IsEmbedded = nullable.GetValueOrDefault();
      anchorShapeBase.Thickness = StringDataReader.ReadDouble(StringDataReader.Finddata("Thickneess", arrayinfos)[0][1]);
      anchorShapeBase.Width = StringDataReader.ReadDouble(StringDataReader.Finddata("Width", arrayinfos)[0][1]);
      return anchorShapeBase;
    }

    /// <summary>
    /// Returns default(T) when the string is null or T is not an enum; otherwise it tries a direct
    /// Enum.Parse, which is case-sensitive and also accepts numeric text.
    /// </summary>
    public static T ReadEnum<T>(string str)
    {
      if (str == null || !typeof (T).IsEnum)
        return default (T);
      try
      {
        return (T) Enum.Parse(typeof (T), str);
      }
      catch
      {
        // Legacy names that Enum.Parse rejects are mapped by hand to fixed values; anything else
        // falls through to default(T).
        try
        {
          string[] strArray1 = new string[1]{ "AISC2016" };
          string[] strArray2 = new string[1]{ "USA" };
          string[] strArray3 = new string[2]{ "EC3European", "EUROPE" };
          // The cast through object only succeeds when T is the target enum type; for any other T
          // it throws InvalidCastException, which the inner catch swallows, so the method returns
          // default(T).
          if (((IEnumerable<string>) strArray1).Contains<string>(str))
            return (T) (object) ZENTEZO.Structures.DesingCodes.SteelStandart.AISC;
          if (((IEnumerable<string>) strArray2).Contains<string>(str))
            return (T) (object) SectionDataBaseType.ShapeDatabaseUSA;
          // Both "EC3European" and "EUROPE" end by returning ShapeDatabaseEC3.
          if (((IEnumerable<string>) strArray3).Contains<string>(str))
          {
            string name1 = SectionDataBaseType.ShapeDatabaseEC3.ToString();
            string name2 = StringDataReader.numberformat.NumberDecimalSeparator;
            string str1 = str;
            StringDataReader.numberformat.NumberDecimalSeparator = ",";
            string str2;
            if (!str1.Equals("EUROPE"))
              str2 = "EC3-";
            else
              str2 = "EUROPE";
            string newValue = str2;
            string[] strArray4 = name1.Replace(" - EC3-", newValue).Split(' ');
            string str3 = strArray4[strArray4.Length - 1];
            StringDataReader.ReadEnum<SectionDataBaseType>(str3);
            StringDataReader.numberformat.NumberDecimalSeparator = name2;
            return (T) (object) SectionDataBaseType.ShapeDatabaseEC3;
          }
        }
        catch
        {
        }
        return default (T);
      }
    }

    /// <summary>
    /// Expects "x_y|name_a_b": the part before '|' is the location and the part after is split on
    /// '_'; the first item, with commas removed, names the chamfer kind, and items 1 and 2 are its
    /// two sizes.
    /// </summary>
    public static ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer.ChamferBase ReadChamfer(string str)
    {
      string[] strArray1 = str.Split('|');
      Vector2d location = StringDataReader.ReadVector2d(strArray1[0]);
      string[] strArray2 = strArray1[1].Split('_');
      ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer.ChamferBase chamferBase;
      try
      {
        string str1 = strArray2[0];
        char[] chArray1 = new char[1]{ ',' };
        foreach (char ch1 in chArray1)
          str1 = str1.Replace(ch1.ToString(), String.Empty);
        chamferBase = StringDataReader.CreateChamfer(str1, StringDataReader.ReadDouble(strArray2[1]), StringDataReader.ReadDouble(strArray2[2]));
      }
      catch
      {
        // Fallback when the first attempt throws: commas are removed from the last item, and item
        // 4 is used as the name, so this layout needs at least five '_' items.
        string[] strArray3 = strArray2;
        char[] chArray2 = new char[1]{ ',' };
        foreach (char ch2 in chArray2)
          strArray3[strArray3.Length - 1] = ((IEnumerable<string>) strArray3).Last<string>().Replace(ch2.ToString(), String.Empty);
        chamferBase = StringDataReader.CreateChamfer(strArray2[4], StringDataReader.ReadDouble(strArray2[1]), StringDataReader.ReadDouble(strArray2[2]));
      }
      return chamferBase;
    }

    /// <summary>
    /// Returns null only when IsNull reports the input; unparsable text is not null but 0, because
    /// TryParse leaves result at 0 on failure.
    /// </summary>
    public static Nullable<double> readNullableDouble(string str)
    {
      if (StringDataReader.IsNull(str))
        return new Nullable<double>();
      double result;
      double.TryParse(str, NumberStyles.Number | NumberStyles.AllowExponent, (IFormatProvider) StringDataReader.numberformat, out result);
      return new Nullable<double>(result);
    }

    /// <summary>
    /// Same pattern as readNullableDouble: text that bool.TryParse rejects gives false rather than
    /// null.
    /// </summary>
    public static Nullable<bool> readNullableBool(string str)
    {
      if (StringDataReader.IsNull(str))
        return new Nullable<bool>();
      bool result;
      bool.TryParse(str, out result);
      return new Nullable<bool>(result);
    }

    /// <summary>
    /// Float twin of readNullableDouble, with the same shared format and the same 0-on-failure
    /// result.
    /// </summary>
    public static Nullable<float> readNullableFloat(string str)
    {
      if (StringDataReader.IsNull(str))
        return new Nullable<float>();
      float result;
      float.TryParse(str, NumberStyles.Number | NumberStyles.AllowExponent, (IFormatProvider) StringDataReader.numberformat, out result);
      return new Nullable<float>(result);
    }

    /// <summary>
    /// The active section database chooses how many frame flags are set by default: 7 for EC3, 2
    /// for USA; any other database type throws NotSupportedException.
    /// </summary>
    public static SectionFilter ReadSectionFilter(string data)
    {
      SectionFilter sectionFilter = new SectionFilter();
      string[] strArray1 = data.Split('-');
      int length1;
      if (DataBaseManager.CurrentDataBase.SectionType == SectionDataBaseType.ShapeDatabaseEC3)
      {
        length1 = 7;
      }
      else
      {
        if (DataBaseManager.CurrentDataBase.SectionType != SectionDataBaseType.ShapeDatabaseUSA)
          throw new NotSupportedException();
        length1 = 2;
      }
      // When the last '-' field is empty, the text after the first ':' is parsed as the frame-flag
      // count, and only the first length1 flags are set; the count must be at least length1 or the
      // loop throws.
      if (strArray1.Length == 0 || ((IEnumerable<string>) strArray1).Last<string>() == string.Empty)
      {
        sectionFilter.ArrayOfFrames = new bool[int.Parse(data.Split(':')[1])];
        sectionFilter.ArrayOfSheetings = new bool[0];
        sectionFilter.ArrayOfFloors = new bool[0];
        sectionFilter.ArrayOfFiles = new bool[0];
        for (int index = 0; index < length1; ++index)
          sectionFilter.ArrayOfFrames[index] = true;
      }
      else
      {
        // Otherwise the first four '-' fields are '_' lists of indices into the frame, sheeting,
        // floor and file flags; for example "0_3" sets indices 0 and 3 to true, and an index
        // beyond the array length throws.
        string[] strArray2 = strArray1[0].Split('_');
        foreach (string str in strArray2)
          sectionFilter.ArrayOfFrames[int.Parse(str)] = true;
        string[] strArray3 = strArray1[1].Split('_');
        foreach (string str in strArray3)
          sectionFilter.ArrayOfSheetings[int.Parse(str)] = true;
        string[] strArray4 = strArray1[2].Split('_');
        foreach (string str in strArray4)
          sectionFilter.ArrayOfFloors[int.Parse(str)] = true;
        string[] strArray5 = strArray1[3].Split('_');
        foreach (string str in strArray5)
          sectionFilter.ArrayOfFiles[int.Parse(str)] = true;
      }
      return sectionFilter;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltNutWasherOption ReadNutWasherOption(
      string str)
    {
      // Expects four '!' separated booleans in the order top nut, bottom nut, top washer, bottom
      // washer; null or unparsable entries become false.
      ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltNutWasherOption boltNutWasherOption = new ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltNutWasherOption();
      string[] strArray = str.Split('!');
      boltNutWasherOption.HasTopNut = StringDataReader.readNullableBool(strArray[0]).GetValueOrDefault();
      boltNutWasherOption.HasBottomNut = StringDataReader.readNullableBool(strArray[1]).GetValueOrDefault();
      boltNutWasherOption.HasTopWasher = StringDataReader.readNullableBool(strArray[2]).GetValueOrDefault();
      boltNutWasherOption.HasBottomWasher = StringDataReader.readNullableBool(strArray[3]).GetValueOrDefault();
      return boltNutWasherOption;
    }

    /// <summary>
    /// Splits ids on '-' and resolves each with sendnull false; a "Null" entry gives a null slot,
    /// and with iseliminatenull those slots are dropped, so the result can be shorter than the id
    /// list.
    /// </summary>
    public static T[] ReadObjectArayFromIds<T>(string str, bool iseliminatenull = false) where T : class
    {
      try
      {
        string[] strArray = str.Split('-');
        T[] objArray = new T[((IEnumerable<string>) strArray).Count<string>()];
        for (int index = 0; index < ((IEnumerable<string>) strArray).Count<string>(); ++index)
          objArray[index] = StringDataReader.ReadObjectFromId<T>(strArray[index], false);
        if (iseliminatenull)
          return ((IEnumerable<T>) ((IEnumerable<T>) objArray).ToArray<T>()).Where<T>((Func<T, bool>) (x => (object) x != null)).ToArray<T>();
        return objArray;
      }
      catch (Exception)
      {
        throw;
      }
    }

    public static GroupElementList ReadGroupElementList(
      string str,
      StructureGroup group)
    {
      // Drops null references before adding, so ids that do not resolve leave no empty entries in
      // the list.
      var list = new GroupElementList(group);
      list.AddElements(StringDataReader.ReadObjectArayFromIds<ZENTEZO.Structures.StructureElements.StructureElement>(str, true), string.Empty);
      return list;
    }

    public static ZENTEZO.Structures.FrameSections.SectionSelector ReadSectionSelector(
      string data)
    {
      // Resolves with sendnull true and replaces a null result by a new SectionSelector, so
      // callers always get an object.
      return (ZENTEZO.Structures.FrameSections.SectionSelector) StringDataReader.ReadObjectFromId<ZENTEZO.Structures.FrameSections.SectionSelector>(data, true) ?? new ZENTEZO.Structures.FrameSections.SectionSelector();
    }

    public static ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection ReadSheetingSection(
      string data)
    {
      return new ZENTEZO.Structures.StructureElements.Sheetings.SheetingSection();
    }

    public static ZENTEZO.Structures.StructureElements.Floors.DeckSection ReadFloorSection(string data)
    {
      return new ZENTEZO.Structures.StructureElements.Floors.DeckSectionTrapez();
    }

    public static Wire ReadWire(string data)
    {
      // Starts with no edges; only the three scalar fields are restored from the '-' separated
      // text.
      Wire wire = new Wire(new ZENTEZO.Structures.StructureElements.SurfaceElements.Edges.Edge[0]);
      string[] strArray = data.Split('-');
      wire.FlexiblityRatio = StringDataReader.ReadDouble(strArray[0]);
      // The second field marks a system wire only when it is negative; 0, missing or unparsable
      // text gives false, because ReadInt returns 0 for those.
      wire.IsSystemWire = StringDataReader.ReadInt(strArray[1]) < 0;
      wire.Prestrain = StringDataReader.ReadDouble(strArray[2]);
      return wire;
    }

    /// <summary>
    /// Splits on '_': the first segment is the assembly path and the last is the full type name,
    /// and any middle segments are ignored; returns null when the assembly cannot be loaded or the
    /// type is not in it.
    /// </summary>
    public static Type ReadRtpe(string str)
    {
      string[] strArray = str.Split('_');
      string path1 = strArray[0];
      string str1 = ((IEnumerable<string>) strArray).Last<string>();
      Assembly assembly = StringDataReader.LoadTypeAssembly(path1);
      return !(assembly != null) ? (Type) null : assembly.GetType(str1);
    }

    /// <summary>
    /// Reuses an already loaded, non-dynamic assembly whose file location matches the full path,
    /// ignoring case; otherwise it loads from file only when the path lies inside the application
    /// base directory, and returns null for any other path.
    /// </summary>
    private static Assembly LoadTypeAssembly(string path)
    {
      string fullPath = Path.GetFullPath(path);
      foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
      {
        if (!loaded.IsDynamic && string.Equals(loaded.Location, fullPath, StringComparison.OrdinalIgnoreCase))
          return loaded;
      }
      string baseDirectory = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
      // A trailing separator is added so the prefix test works per folder: with base "C:\App\", a
      // path under "C:\AppOther\" does not match.
      if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
        baseDirectory += Path.DirectorySeparatorChar.ToString();
      return fullPath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase) ? Assembly.LoadFrom(fullPath) : (Assembly) null;
    }

    /// <summary>
    /// The literal "Null" means no reference; anything else must be an integer id or int.Parse
    /// throws FormatException, and the lookup itself is done by the shared writer.
    /// </summary>
    public static T ReadObjectFromId<T>(string str, bool sendnull = false) where T : class
    {
      if (str == "Null")
        return default (T);
      return StringDataReader.databasewriter.FindObject15<T>(int.Parse(str), sendnull);
    }

    /// <summary>
    /// Copies the object's "SaveData" attribute into "LoadData" (default "Null") before registering
    /// the object under the parsed id, so the copy is already in place when SaveDatatoDataBase15 is
    /// called.
    /// </summary>
    public static void ReadObjectsaveId(AutoSavable obje, string str)
    {
      obje.Attributes.SetValue("LoadData", (object) obje.Attributes.GetValue("SaveData", "Null"));
      StringDataReader.databasewriter.SaveDatatoDataBase15(obje, new int?(int.Parse(str)));
    }

    /// <summary>
    /// Unlike ReadObjectFromId there is no "Null" check, so the literal "Null" makes int.Parse
    /// throw.
    /// </summary>
    public static T ReadDataBaseObject<T>(string str) where T : class => StringDataReader.databasewriter.FindObject15<T>(int.Parse(str), false);

    /// <summary>
    /// Expects "x_y"; input that IsNull reports gives the default vector, and an unparsable
    /// component becomes double.MinValue through ReadDouble.
    /// </summary>
    public static Vector2d ReadVector2d(string str)
    {
      if (StringDataReader.IsNull(str))
        return default (Vector2d);
      string[] strArray = str.Split('_');
      return new Vector2d(StringDataReader.ReadDouble(strArray[0]), StringDataReader.ReadDouble(strArray[1]));
    }

    /// <summary>
    /// Expects a '#'-style ARGB hex string: the first character is skipped and then four two-digit
    /// hex bytes are read as alpha, red, green and blue; for example "#FF102030" gives A=255, R=16,
    /// G=32, B=48.
    /// </summary>
    public static Nullable<System.Windows.Media.Color> ReadColor(string str)
    {
      if (StringDataReader.IsNull(str))
        return new Nullable<System.Windows.Media.Color>();
      string name = str;
      byte a = byte.Parse(name.Substring(1, 2), NumberStyles.AllowHexSpecifier);
      byte r = byte.Parse(name.Substring(3, 2), NumberStyles.AllowHexSpecifier);
      byte g = byte.Parse(name.Substring(5, 2), NumberStyles.AllowHexSpecifier);
      byte b = byte.Parse(name.Substring(7, 2), NumberStyles.AllowHexSpecifier);
      return new Nullable<System.Windows.Media.Color>(System.Windows.Media.Color.FromArgb(a, r, g, b));
    }

    /// <summary>
    /// Six '_' separated integers, each nonzero value meaning true, passed in order to the
    /// NodeRestraint constructor; "1_1_1_0_0_0" sets the first three flags.
    /// </summary>
    public static NodeRestraint ReadNodeRestaint(string str)
    {
      string[] strArray = str.Split('_');
      return new NodeRestraint(StringDataReader.ReadInt(strArray[0]) != 0, StringDataReader.ReadInt(strArray[1]) != 0, StringDataReader.ReadInt(strArray[2]) != 0, StringDataReader.ReadInt(strArray[3]) != 0, StringDataReader.ReadInt(strArray[4]) != 0, StringDataReader.ReadInt(strArray[5]) != 0);
    }

    public static Vector3d ReadVector3d(string str)
    {
      if (StringDataReader.IsNull(str))
        return default (Vector3d);
      string[] strArray = str.Split('_');
      return new Vector3d(StringDataReader.ReadDouble(strArray[0]), StringDataReader.ReadDouble(strArray[1]), StringDataReader.ReadDouble(strArray[2]));
    }

    /// <summary>
    /// Six '_' separated values read as doubles and narrowed to float, in the order U1, U2, U3, R1,
    /// R2, R3.
    /// </summary>
    public static ZENTEZO.Structures.StructureElements.Isalators.LinkStiffnes ReadLinkStiffness(string str)
    {
      string[] strArray = str.Split('_');
      return new ZENTEZO.Structures.StructureElements.Isalators.LinkStiffnes() { U1 = (float)StringDataReader.ReadDouble(strArray[0]), U2 = (float)StringDataReader.ReadDouble(strArray[1]), U3 = (float)StringDataReader.ReadDouble(strArray[2]), R1 = (float)StringDataReader.ReadDouble(strArray[3]), R2 = (float)StringDataReader.ReadDouble(strArray[4]), R3 = (float)StringDataReader.ReadDouble(strArray[5]) };
    }

    /// <summary>
    /// Takes two or three '_' values; when the third is absent it defaults to 1, so "1_0.5" gives
    /// (1, 0.5, 1).
    /// </summary>
    public static KLInfo ReadKLInfo(string str)
    {
      string[] strArray = str.Split('_');
      return new KLInfo((float)StringDataReader.ReadDouble(strArray[0]), (float)StringDataReader.ReadDouble(strArray[1]), strArray.Length > 2 ? (float)StringDataReader.ReadDouble(strArray[2]) : 1f);
    }

    /// <summary>
    /// An optional leading '!' is stripped; the two '*' separated triplets become the two Vector3d
    /// arguments of PlaneD, each written as "x_y_z".
    /// </summary>
    public static PlaneD ReadPlane3d(string str)
    {
      string[] strArray1 = str.StartsWith("!") ? str.Substring(1).Split('*') : str.Split('*');
      string[] strArray2 = strArray1[0].Split('_');
      string[] strArray3 = strArray1[1].Split('_');
      return new PlaneD(new Vector3d(StringDataReader.ReadDouble(strArray2[0]), StringDataReader.ReadDouble(strArray2[1]), StringDataReader.ReadDouble(strArray2[2])), new Vector3d(StringDataReader.ReadDouble(strArray3[0]), StringDataReader.ReadDouble(strArray3[1]), StringDataReader.ReadDouble(strArray3[2])));
    }

    /// <summary>
    /// Null only when IsNull reports the input; otherwise it behaves like ReadPlane3d, including
    /// throwing on malformed text.
    /// </summary>
    public static Nullable<PlaneD> ReadNullablePlane3d(string str) => StringDataReader.IsNull(str) ? new Nullable<PlaneD>() : new Nullable<PlaneD>(StringDataReader.ReadPlane3d(str));

    /// <summary>
    /// Expects '!' records with one "Length:n" entry and at least n "KL:" entries, used in the
    /// order they appear; for example "Length:2!KL:1_1!KL:0.7_0.7" gives two items, and fewer KL
    /// entries than n throws.
    /// </summary>
    public static KLInfo[] ReadKLInfoArray(string str)
    {
      if (StringDataReader.IsNull(str))
        return (KLInfo[]) null;
      string[] arrayinfos = str.Split('!');
      int length = int.Parse(StringDataReader.FinddataStartWith("Length:", arrayinfos)[0][1]);
      KLInfo[] klInfoArray = new KLInfo[length];
      string[][] arrayInfosArray = StringDataReader.FinddataStartWith("KL:", arrayinfos);
      for (int index = 0; index < length; ++index)
        klInfoArray[index] = StringDataReader.ReadKLInfo(arrayInfosArray[index][1]);
      return klInfoArray;
    }

    /// <summary>
    /// Each '*' separated element is read with ReadVector3f, so the result has one entry per
    /// element in the same order.
    /// </summary>
    public static Vector3f[] ReadVector3fArray(string str)
    {
      string[] strArray = str.Split('*');
      Vector3f[] vector3fArray = new Vector3f[strArray.Length];
      for (int index = 0; index < strArray.Length; ++index)
        vector3fArray[index] = StringDataReader.ReadVector3f(strArray[index]);
      return vector3fArray;
    }

    /// <summary>
    /// Each '*' element goes through ReadVector3d, so elements that IsNull reports become default
    /// vectors rather than being skipped.
    /// </summary>
    public static Vector3d[] ReadVector3dArray(string str)
    {
      string[] strArray = str.Split('*');
      Vector3d[] vector3dArray = new Vector3d[strArray.Length];
      for (int index = 0; index < strArray.Length; ++index)
        vector3dArray[index] = StringDataReader.ReadVector3d(strArray[index]);
      return vector3dArray;
    }

    /// <summary>
    /// Same layout as ReadVector3dArray, with two components per element.
    /// </summary>
    public static Vector2d[] ReadVector2dArray(string str)
    {
      string[] strArray = str.Split('*');
      Vector2d[] vector2dArray = new Vector2d[strArray.Length];
      for (int index = 0; index < strArray.Length; ++index)
        vector2dArray[index] = StringDataReader.ReadVector2d(strArray[index]);
      return vector2dArray;
    }

    /// <summary>
    /// Unlike ReadVector3d there is no null check, so fewer than three '_' parts throws; components
    /// that fail to parse become 0.
    /// </summary>
    public static Vector3f ReadVector3f(string str)
    {
      string[] strArray = str.Split('_');
      return new Vector3f(StringDataReader.ReadFloat(strArray[0]), StringDataReader.ReadFloat(strArray[1]), StringDataReader.ReadFloat(strArray[2]));
    }

    /// <summary>
    /// Reads the '!' keyed fields Minl, Firstp, Lastp, DP and Divp; each is required, because a
    /// missing key makes the [0] index throw.
    /// </summary>
    public static SplitInfo ReadSplitInfo(string str)
    {
      SplitInfo splitInfo = new SplitInfo();
      string[] arrayinfos = str.Split('!');
      splitInfo.Minl = StringDataReader.ReadDouble(StringDataReader.Finddata("Minl", arrayinfos)[0][1]);
      splitInfo.Firstp = StringDataReader.ReadVector3d(StringDataReader.Finddata("Firstp", arrayinfos)[0][1]);
      splitInfo.Lastp = StringDataReader.ReadVector3d(StringDataReader.Finddata("Lastp", arrayinfos)[0][1]);
      splitInfo.DivisionPlane = StringDataReader.ReadPlane3d(StringDataReader.Finddata("DP", arrayinfos)[0][1]);
      // Matching is by prefix, so an entry starting "Divpa" also matches the key "Divp", and
      // whichever such entry comes first is used.
      splitInfo.Divpoints = StringDataReader.ReadVector3dArray(StringDataReader.Finddata("Divp", arrayinfos)[0][1]);
      return splitInfo;
    }

    /// <summary>
    /// Same fields as ReadSplitInfo plus Divparams, read from the "Divpa" entry as a '-' separated
    /// float list.
    /// </summary>
    private static SplitInfo convertoldsplitinfo_0_2_0_0_older(string str)
    {
      SplitInfo splitInfo = new SplitInfo();
      string[] arrayinfos = str.Split('!');
      splitInfo.Minl = StringDataReader.ReadDouble(StringDataReader.Finddata("Minl", arrayinfos)[0][1]);
      splitInfo.Firstp = StringDataReader.ReadVector3d(StringDataReader.Finddata("Firstp", arrayinfos)[0][1]);
      splitInfo.Lastp = StringDataReader.ReadVector3d(StringDataReader.Finddata("Lastp", arrayinfos)[0][1]);
      splitInfo.DivisionPlane = StringDataReader.ReadPlane3d(StringDataReader.Finddata("DP", arrayinfos)[0][1]);
      splitInfo.Divpoints = StringDataReader.ReadVector3dArray(StringDataReader.Finddata("Divp", arrayinfos)[0][1]);
      splitInfo.Divparams = StringDataReader.ReadFloatArray(StringDataReader.Finddata("Divpa", arrayinfos)[0][1]);
      return splitInfo;
    }

    /// <summary>
    /// Splits on '-' and reads each part with ReadFloat, so parts that fail to parse become 0
    /// rather than throwing.
    /// </summary>
    public static float[] ReadFloatArray(string str) => ((IEnumerable<string>) str.Split('-')).Select<string, float>((Func<string, float>) (x => StringDataReader.ReadFloat(x))).ToArray<float>();

    /// <summary>
    /// Each '|' entry is "a_b": the first value is read as a double and narrowed to float, the
    /// second is read as a float.
    /// </summary>
    public static TrusChordPoint[] ReadChordPoints(string str)
    {
      string[] strArray1 = str.Split('|');
      TrusChordPoint[] trusChordPointArray = new TrusChordPoint[strArray1.Length];
      for (int index = 0; index < strArray1.Length; ++index)
      {
        string[] strArray2 = strArray1[index].Split('_');
        trusChordPointArray[index] = new TrusChordPoint((float)StringDataReader.ReadDouble(strArray2[0]), StringDataReader.ReadFloat(strArray2[1]));
      }
      return trusChordPointArray;
    }

    /// <summary>
    /// Splits on '-' and reads each part with ReadInt, so parts that are empty or not numbers
    /// become 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int[] ReadIntArray(string str) => ((IEnumerable<string>) str.Split('-')).Select<string, int>((Func<string, int>) (x => StringDataReader.ReadInt(x))).ToArray<int>();

    /// <summary>
    /// Splits on '-' with no further parsing, so empty parts are kept as empty strings.
    /// </summary>
    public static string[] ReadStringArray(string str) => ((IEnumerable<string>) str.Split('-')).ToArray<string>();

    /// <summary>
    /// Returns one [key, remainder] pair for each entry that begins with key, in input order, and
    /// an empty array when none match; callers index [0], so a missing key throws there.
    /// </summary>
    public static string[][] FinddataStartWith(string key, string[] arrayinfos)
    {
      List<string[]> stringArrayList = new List<string[]>();
      foreach (string arrayinfo in arrayinfos)
      {
        if (arrayinfo.StartsWith(key))
          stringArrayList.Add(new string[2]
          {
            key,
            arrayinfo.Substring(key.Length)
          });
      }
      return stringArrayList.ToArray();
    }

    /// <summary>
    /// Same prefix match as FinddataStartWith; a key such as "Direction" also matches any longer
    /// key that starts with it.
    /// </summary>
    public static string[][] Finddata(string key, string[] arrayinfos)
    {
      List<string[]> stringArrayList = new List<string[]>();
      foreach (string arrayinfo in arrayinfos)
      {
        if (arrayinfo.StartsWith(key))
          stringArrayList.Add(new string[2]
          {
            key,
            arrayinfo.Substring(key.Length)
          });
      }
      return stringArrayList.ToArray();
    }

    /// <summary>
    /// Null input and text int.TryParse rejects both give 0; parsing here uses the current culture,
    /// not the shared number format.
    /// </summary>
    public static int ReadInt(string str)
    {
      if (StringDataReader.IsNull(str))
        return 0;
      int result;
      return int.TryParse(str, out result) ? result : 0;
    }

    /// <summary>
    /// Returns double.MinValue rather than 0 for input that is null or not numeric, so callers can
    /// tell a missing value apart from a real zero; valid text is parsed with '.' as the decimal
    /// separator.
    /// </summary>
    public static double ReadDouble(string str)
    {
      if (!StringDataReader.IsNull(str) && StringDataReader.IsNumeric(str))
        return Convert.ToDouble(str, (IFormatProvider) StringDataReader.numberformat);
      return double.MinValue;
    }

    /// <summary>
    /// Returns 0 both for null input and for text that fails to parse, which differs from
    /// ReadDouble's double.MinValue result.
    /// </summary>
    public static float ReadFloat(string str)
    {
      if (StringDataReader.IsNull(str))
        return 0.0f;
      float result;
      float.TryParse(str, NumberStyles.Number | NumberStyles.AllowExponent, (IFormatProvider) StringDataReader.numberformat, out result);
      return result;
    }

    /// <summary>
    /// Reads the '!' keyed truss-part record; Direction, existanceclauses, ScrewedAccessDirections
    /// and WelededAccessDirections are required, while GSAO is optional.
    /// </summary>
    public static TrussPartDikme ReadGeneralTrussDikme(string data)
    {
      TrussPartDikme trussPartDikme = new TrussPartDikme();
      string[] arrayinfos = data.Split('!');
      string[][] strArray1 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("Direction", arrayinfos);
      trussPartDikme.Direction = (EndPointType) StringDataReader.ReadInt(strArray1[0][1]);
      // The clause values are read as ints and turned back into strings before conversion, so
      // non-numeric items become "0" and "07" becomes "7".
      string[][] existanceclauses = ZENTEZO.Structures.Saving.StringDataReader.Finddata("existanceclauses", arrayinfos);
      ((GeneralTrussPart) trussPartDikme).SetExistanceClauses((byte[]) ObsoleteStringDataReader.ReadExistanceClauses((IEnumerable<string>) ((IEnumerable<string>) existanceclauses[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).Select<int, string>((Func<int, string>) (x => x.ToString())).ToArray<string>()));
      string[][] strArray2 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("ScrewedAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartDikme).ScrewedAccessDirections = (string[]) ObsoleteStringDataReader.ReadScrewedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray2[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      string[][] strArray3 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("WelededAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartDikme).WelededAccessDirections = (string[]) ObsoleteStringDataReader.ReadWeldedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray3[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      // When GSAO is present its '_' list must hold at least nine integers, taken as three triples
      // in order (0–2, 3–5, 6–8); if it is absent, GroupSetterinformation keeps the value the new
      // part starts with.
      string[][] strArray4 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("GSAO", arrayinfos);
      if (strArray4.Length > 0)
      {
        string[] strArray5 = strArray4[0][1].Split('_');
        int[] int_array1 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[0]),
          StringDataReader.ReadInt(strArray5[1]),
          StringDataReader.ReadInt(strArray5[2])
        };
        int[] int_array2 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[3]),
          StringDataReader.ReadInt(strArray5[4]),
          StringDataReader.ReadInt(strArray5[5])
        };
        int[] int_array3 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[6]),
          StringDataReader.ReadInt(strArray5[7]),
          StringDataReader.ReadInt(strArray5[8])
        };
        trussPartDikme.GroupSetterinformation = (GroupSetterInformation) ObsoleteStringDataReader.cnv_gsao(int_array1, int_array2, int_array3);
      }
      return trussPartDikme;
    }

    /// <summary>
    /// Same record layout and steps as ReadGeneralTrussDikme, producing a TrussPartEgik.
    /// </summary>
    public static TrussPartEgik ReadGeneralTrussEğik(string data)
    {
      TrussPartEgik trussPartEgik = new TrussPartEgik();
      string[] arrayinfos = data.Split('!');
      string[][] strArray1 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("Direction", arrayinfos);
      trussPartEgik.Direction = (EndPointType) StringDataReader.ReadInt(strArray1[0][1]);
      string[][] existanceclauses = ZENTEZO.Structures.Saving.StringDataReader.Finddata("existanceclauses", arrayinfos);
      ((GeneralTrussPart) trussPartEgik).SetExistanceClauses((byte[]) ObsoleteStringDataReader.ReadExistanceClauses((IEnumerable<string>) ((IEnumerable<string>) existanceclauses[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).Select<int, string>((Func<int, string>) (x => x.ToString())).ToArray<string>()));
      string[][] strArray2 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("ScrewedAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartEgik).ScrewedAccessDirections = (string[]) ObsoleteStringDataReader.ReadScrewedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray2[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      string[][] strArray3 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("WelededAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartEgik).WelededAccessDirections = (string[]) ObsoleteStringDataReader.ReadWeldedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray3[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      // Optional nine-integer GSAO block, grouped into three triples as in ReadGeneralTrussDikme.
      string[][] strArray4 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("GSAO", arrayinfos);
      if (strArray4.Length > 0)
      {
        string[] strArray5 = strArray4[0][1].Split('_');
        int[] int_array1 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[0]),
          StringDataReader.ReadInt(strArray5[1]),
          StringDataReader.ReadInt(strArray5[2])
        };
        int[] int_array2 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[3]),
          StringDataReader.ReadInt(strArray5[4]),
          StringDataReader.ReadInt(strArray5[5])
        };
        int[] int_array3 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[6]),
          StringDataReader.ReadInt(strArray5[7]),
          StringDataReader.ReadInt(strArray5[8])
        };
        trussPartEgik.GroupSetterinformation = (GroupSetterInformation) ObsoleteStringDataReader.cnv_gsao(int_array1, int_array2, int_array3);
      }
      return trussPartEgik;
    }

    /// <summary>
    /// Same record layout as the other truss-part readers, producing a TrussPartCapraz.
    /// </summary>
    public static TrussPartCapraz ReadGeneralTrussCapraz(string data)
    {
      TrussPartCapraz trussPartCapraz = new TrussPartCapraz();
      string[] arrayinfos = data.Split('!');
      string[][] strArray1 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("Direction", arrayinfos);
      trussPartCapraz.Direction = (EndPointType) StringDataReader.ReadInt(strArray1[0][1]);
      string[][] existanceclauses = ZENTEZO.Structures.Saving.StringDataReader.Finddata("existanceclauses", arrayinfos);
      ((GeneralTrussPart) trussPartCapraz).SetExistanceClauses((byte[]) ObsoleteStringDataReader.ReadExistanceClauses((IEnumerable<string>) ((IEnumerable<string>) existanceclauses[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).Select<int, string>((Func<int, string>) (x => x.ToString())).ToArray<string>()));
      string[][] strArray2 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("ScrewedAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartCapraz).ScrewedAccessDirections = (string[]) ObsoleteStringDataReader.ReadScrewedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray2[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      string[][] strArray3 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("WelededAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartCapraz).WelededAccessDirections = (string[]) ObsoleteStringDataReader.ReadWeldedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray3[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      // Optional GSAO block; fewer than nine '_' values throws IndexOutOfRangeException.
      string[][] strArray4 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("GSAO", arrayinfos);
      if (strArray4.Length > 0)
      {
        string[] strArray5 = strArray4[0][1].Split('_');
        int[] int_array1 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[0]),
          StringDataReader.ReadInt(strArray5[1]),
          StringDataReader.ReadInt(strArray5[2])
        };
        int[] int_array2 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[3]),
          StringDataReader.ReadInt(strArray5[4]),
          StringDataReader.ReadInt(strArray5[5])
        };
        int[] int_array3 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[6]),
          StringDataReader.ReadInt(strArray5[7]),
          StringDataReader.ReadInt(strArray5[8])
        };
        trussPartCapraz.GroupSetterinformation = (GroupSetterInformation) ObsoleteStringDataReader.cnv_gsao(int_array1, int_array2, int_array3);
      }
      return trussPartCapraz;
    }

    /// <summary>
    /// Same record layout as the other truss-part readers, producing a TrussPartZigZag; a missing
    /// required key throws at the [0][1] index.
    /// </summary>
    public static TrussPartZigZag ReadGeneralTrussZigzag(string data)
    {
      TrussPartZigZag trussPartZigZag = new TrussPartZigZag();
      string[] arrayinfos = data.Split('!');
      string[][] strArray1 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("Direction", arrayinfos);
      trussPartZigZag.Direction = (EndPointType) StringDataReader.ReadInt(strArray1[0][1]);
      string[][] existanceclauses = ZENTEZO.Structures.Saving.StringDataReader.Finddata("existanceclauses", arrayinfos);
      ((GeneralTrussPart) trussPartZigZag).SetExistanceClauses((byte[]) ObsoleteStringDataReader.ReadExistanceClauses((IEnumerable<string>) ((IEnumerable<string>) existanceclauses[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).Select<int, string>((Func<int, string>) (x => x.ToString())).ToArray<string>()));
      string[][] strArray2 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("ScrewedAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartZigZag).ScrewedAccessDirections = (string[]) ObsoleteStringDataReader.ReadScrewedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray2[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      string[][] strArray3 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("WelededAccessDirections", arrayinfos);
      ((GeneralTrussPart) trussPartZigZag).WelededAccessDirections = (string[]) ObsoleteStringDataReader.ReadWeldedAccessDirections((IEnumerable<int>) ((IEnumerable<string>) strArray3[0][1].Split('_')).Select<string, int>((Func<string, int>) (x => ZENTEZO.Structures.Saving.StringDataReader.ReadInt(x))).ToArray<int>());
      // Optional GSAO block read as three triples of integers and converted by cnv_gsao.
      string[][] strArray4 = ZENTEZO.Structures.Saving.StringDataReader.Finddata("GSAO", arrayinfos);
      if (strArray4.Length > 0)
      {
        string[] strArray5 = strArray4[0][1].Split('_');
        int[] int_array1 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[0]),
          StringDataReader.ReadInt(strArray5[1]),
          StringDataReader.ReadInt(strArray5[2])
        };
        int[] int_array2 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[3]),
          StringDataReader.ReadInt(strArray5[4]),
          StringDataReader.ReadInt(strArray5[5])
        };
        int[] int_array3 = new int[3]
        {
          StringDataReader.ReadInt(strArray5[6]),
          StringDataReader.ReadInt(strArray5[7]),
          StringDataReader.ReadInt(strArray5[8])
        };
        trussPartZigZag.GroupSetterinformation = (GroupSetterInformation) ObsoleteStringDataReader.cnv_gsao(int_array1, int_array2, int_array3);
      }
      return trussPartZigZag;
    }
  }
}
