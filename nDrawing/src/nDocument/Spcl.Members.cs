using System;
using System.Collections.Generic;
using System.Linq;
using Genel;

namespace nDocument
{
    public static partial class Spcl
    {
        public partial class TableMacro
        {
            /// <summary>
            /// Adds the buffered head texts as the head row and the buffered values as one body
            /// row; a null buffer adds nothing. The object buffer is emptied.
            /// </summary>
            void Ekle(List<string> Heads, List<object> Objs)
            {
                if (Heads != null && Heads.Count > 0 && (Table.Baslik.Count == 0 || !Table.Baslik[Table.Baslik.Count - 1].SequenceEqual(Heads)))
                    BaslikEkle(Heads.ToArray());
                if (Objs != null && Objs.Count > 0)
                {
                    EkleStunlar(Objs.ToArray());
                    Objs.Clear();
                }
            }

            /// <summary>
            /// Adds the values as a body row; with EditNext Bold the row is written in bold.
            /// </summary>
            void EkleStunlar(object[] o)
            {
                Table.Add(o.Select(v => v == null ? "" : v is IFormattable f ? f.ToString(null, null) : v.ToString()).ToArray());
                if (EditNext == Edit.Bold)
                {
                    for (int c = 0; c < o.Length; c++) ConvLastRowToBold(c);
                    EditNext = Edit.None;
                }
            }
        }
    }

    /// <summary>
    /// Colour numbers of the document texts.
    /// </summary>
    internal static class Gnl
    {
        internal static class Renk
        {
            internal const byte Kirmizi = 1;
        }
    }

    /// <summary>
    /// Settings of the program that runs the document engine.
    /// </summary>
    internal static class UstSub
    {
        /// <summary>
        /// True when the general (multi-language) program runs; reports are then not written.
        /// </summary>
        internal static bool? EsGenel;
    }
}
