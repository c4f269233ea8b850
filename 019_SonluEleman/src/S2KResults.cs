using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;

namespace SonluEleman
{
    public partial class FEModel
    {
        public class S2KResults
        {
            private Dictionary<Material, Material.MaterialModel> MaterialModels;
            public bool Success;
            public List<Warning> Warnings;
            public string UnitF;
            public string UnitL;
            public string UnitT;
            public string LastSavedPath;
            private FEModel model;
            public Options Option;
            /// <summary>
            /// Row text is split on single spaces.
            /// </summary>
            internal static char[] Bol = new char[] { ' ' };
            internal static string FIBERGEOM = "_FIBERGEOM";
            public static string[] S2kObj = new string[] { "s2ksaver" };
            internal static int SaveVer = 2;
            private string ReadFileName;
            /// <summary>
            /// Table and field names are compared ordinal and case-insensitively.
            /// </summary>
            private static StringComparison SC = StringComparison.OrdinalIgnoreCase;
            /// <summary>
            /// A fixed English culture keeps number formatting independent of the machine's locale
            /// settings.
            /// </summary>
            private static CultureInfo CultEN = new CultureInfo("EN");
            public const string LinkSection = "_SectLnk_";

            public static string LastFileDir
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public FEModel MODEL
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal S2KResults(string FileName, FEModel ModelToLoad = null, Options opt = Options.None)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void Initialize()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public Table FindTable(string TableName)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Material.MaterialModel MaterialModelOf(Material material)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Warning AddWarning(uint id)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private Warning AddWarning(uint line, uint id, string tr, string en, object arg0, object arg1)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static S2KResults ReadS2k(string FileName)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static bool ReadFile(S2KResults res, string fileName, ref string message)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SaveFile(string fileName, FEModel model, List<Table> tables = null)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static double ParseDouble(string text)
            {
                return 0.0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static double ExtrctValues(string f0, double Default, string[] SatIc)
            {
                return 0.0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static int ExtrctValues(string f0, int Default, string[] SatIc)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string ExtrctValues(string f0, string[] SatIc)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string f11, ref string r11, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string f11, ref string r11, string f12, ref string r12, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ExtrctValues(string f0, ref string r0, string f1, ref string r1, string f2, ref string r2, string f3, ref string r3, string f4, ref string r4, string f5, ref string r5, string f6, ref string r6, string f7, ref string r7, string f8, ref string r8, string f9, ref string r9, string f10, ref string r10, string f11, ref string r11, string f12, ref string r12, string f13, ref string r13, string f14, ref string r14, string[] SatIc)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string[] FindValues(string line, params string[] Find)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static List<string[]> SplitRows(string text)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string ValueAt(string[] values, int index)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static int IndexOfField(string field, string[] values)
            {
                return 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string CleanName(string name)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string ModelsText(List<FEModel> models)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static string QuoteName(string name)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static void ReadTableRows(string fileName, out List<string> names, out List<List<string>> rows)
            {
                names = null;
                rows = null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static BlockSaver CreateBlock(FEModel model, StreamWriter writer, string blockName)
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private static List<string> NameList<T>(IList<T> items, int start) where T : INamed
            {
                return null;
            }

            public abstract class SaveTabled
            {
                /// <summary>
                /// Tables added by SaveTabled are written under this name prefix.
                /// </summary>
                public static string TableNameStart = "OTHER SAVE DATA - NONSAP TAB:";

                [MethodImpl(MethodImplOptions.NoInlining)]
                public virtual void Save(StreamWriter sw, FEModel model, string NewFileName)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected SaveTabled()
                {
                }
            }

            public class Warning
            {
                public uint Sat;
                public uint ID;
                public string Warn;
                /// <summary>
                /// uint.MaxValue stands for a warning that has no known line.
                /// </summary>
                public static uint SatUnSpecified = uint.MaxValue;

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Warning(uint Sat, uint ID, string Warn)
                {
                }
            }

            public class BlockSaver
            {
                private string BlockName;

                internal bool Added
                {
                    [MethodImpl(MethodImplOptions.NoInlining)]
                    get
                    {
                        return true;
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public BlockSaver(StreamWriter sw, string BlockName)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void WriteHeader(StreamWriter sw, string blockName)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static string StartTable(string tablename)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void SaveS2kBlock(StreamWriter sw, params object[] Data)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void WriteDummyLine(StreamWriter sw, string wholeline)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static string DataToRow(params object[] Data)
                {
                    return null;
                }
            }

            public class Table
            {
                /// <summary>
                /// These key names are stored in the file, so renaming them stops older files from
                /// matching.
                /// </summary>
                public const string KEY_SAVEDPATH = "SavedPath";
                public const string KEY_SAVEVERS = "SaveVer";
                public string Name;
                internal string NameNoSp;
                public List<string[]> Satirlar;
                internal List<string> Row2Save;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Table(string TabName_Or_s2kRow)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private static string RemoveSpaces(string name)
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Add(params object[] Data)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Apnd(params object[] Data)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal void Write(StreamWriter sw)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public override string ToString()
                {
                    return null;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                private void ReadCell(ref int index, string[] cells, ref string value)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static void UpdateTable(string FileName, params Table[] tables)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                internal static void ReadTables(List<Table> tables, string fileName, Options opt, ref string message)
                {
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public static Table[] FindTable(string FileName, bool SendEmpty, params string[] TabNames)
                {
                    return null;
                }
            }

            /// <summary>
            /// The options are bit flags and can be combined; SkipSect | SkipLoad gives 3.
            /// </summary>
            [Flags]
            public enum Options
            {
                None = 0,
                SkipSect = 1,
                SkipLoad = 2,
                SkipDesign = 4
            }
        }
    }
}
