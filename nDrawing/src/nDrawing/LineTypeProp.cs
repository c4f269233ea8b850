/*
 * Describes DXF line types. Each LineTypeProp holds a name, a description and an optional dash
 * pattern, and static helpers convert between the Linetype enum and the names written to DXF.
 * DXFLineTypeName and ParseDXFName use the same private name fields, so each of the seven named
 * types written out reads back as the same enum value, with names matched without regard to case.
 * DefaultLineTypeProps builds a fresh list of the seven standard entries on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace nDrawing
{
    /// <summary>
    /// Line type properties
    /// </summary>
    public partial class DrawingBase
    {
        public class LineTypeProp
        {
            /// <summary>
            /// Elements of Dashed lines
            /// </summary>
            public double[] DashedElements;

            /// <summary>
            /// 0 when no pattern is set, so Continuous reports 0 elements.
            /// </summary>
            public int NumOfDashElements => DashedElements==null?0:DashedElements.Length;

            /// <summary>
            /// Line type Length
            /// </summary>
            public double tLength;

            /// <summary>
            /// Line type description
            /// </summary>
            public string Description;
            /// <summary>
            /// Line type name
            /// </summary>
            public string Name;



            /// <summary>
            /// Both constructors are private, so only code inside LineTypeProp, such as
            /// DefaultLineTypeProps, can create an instance.
            /// </summary>
            LineTypeProp()
            {
                DashedElements=null;
            }
            LineTypeProp(string descrp)
            {
                DashedElements=null;
                Description=descrp;
            }

            private static string dxfLTYPEContinuous="Continuous";
            private static string dxfLTYPECENTER="Center";
            private static string dxfLTYPEDOT="Dot";
            private static string dxfLTYPEDASHDOT="Dashdot";
            private static string dxfLTYPEDASHED="Dashed";
            private static string dxfLTYPEHIDDEN="Hidden";
            private static string dxfLTYPEDIVIDE="Divide";

            /// <summary>
            /// The ByBlock and ByLayer names come from dmyx_Old. Any enum value not listed, such as
            /// AutoCAD, gives an empty string.
            /// </summary>
            public static string DXFLineTypeName(Linetype LTYPE)
            {
                switch (LTYPE)
                {
                    case Linetype.ByBlock:
                        return DrawingBase.dmyx_Old.LByRabdd;
                    case Linetype.ByLayer:
                        return DrawingBase.dmyx_Old.LByRlyre;
                    case Linetype.Central:
                        return dxfLTYPECENTER;
                    case Linetype.Hidden:
                        return dxfLTYPEHIDDEN;
                    case Linetype.Solid:
                        return dxfLTYPEContinuous;
                    case Linetype.Dot:
                        return dxfLTYPEDOT;
                    case Linetype.Dash:
                        return dxfLTYPEDASHED;
                    case Linetype.DashDot:
                        return dxfLTYPEDASHDOT;
                    case Linetype.Divide:
                        return dxfLTYPEDIVIDE;
                    default:
                        return "";
                }

            }


            /// <summary>
            /// A null name, or one matching none of the seven names, gives Linetype.AutoCAD.
            /// "DASHED" and "dashed" both give Dash. The ByBlock and ByLayer names are not
            /// recognised here, so they also come back as AutoCAD.
            /// </summary>
            internal static Linetype ParseDXFName(string name)
            {
                if(name is string)
                {
                    if (name.Equals(dxfLTYPECENTER, StringComparison.OrdinalIgnoreCase))
                        return Linetype.Central;
                    if (name.Equals(dxfLTYPEHIDDEN, StringComparison.OrdinalIgnoreCase))
                        return Linetype.Hidden;
                    if (name.Equals(dxfLTYPEContinuous, StringComparison.OrdinalIgnoreCase))
                        return Linetype.Solid;
                    if (name.Equals(dxfLTYPEDOT, StringComparison.OrdinalIgnoreCase))
                        return Linetype.Dot;
                    if (name.Equals(dxfLTYPEDASHED, StringComparison.OrdinalIgnoreCase))
                        return Linetype.Dash;
                    if (name.Equals(dxfLTYPEDIVIDE, StringComparison.OrdinalIgnoreCase))
                        return Linetype.Divide;
                    if (name.Equals(dxfLTYPEDASHDOT, StringComparison.OrdinalIgnoreCase))
                        return Linetype.DashDot;
                }
                return Linetype.AutoCAD;
            }

            /// <summary>
            /// Continuous prints as "Continuous - Kesiksiz" and Hidden as "Hidden -
            /// Hidden{12.7,6.35}". String.Join formats the doubles with the current culture, so in
            /// a culture that uses a comma as the decimal separator, the values and the list
            /// separators look alike.
            /// </summary>
            public override string ToString()
            {
                if(DashedElements==null)
                    return Name+" - "+Description;
                return Name+" - "+Description+"{"+String.Join(",",DashedElements)+"}";
            }

            /// <summary>
            /// Returns a new list on every call, in the order Continuous, Center, Hidden, Dot,
            /// Dashdot, Dashed, Divide. Callers may change the list freely. tLength is left at 0 in
            /// every entry, and Continuous has no pattern.
            /// </summary>
            public static List<DrawingBase.LineTypeProp> DefaultLineTypeProps()
            {
                List<DrawingBase.LineTypeProp> ltypeproplist1=new List<DrawingBase.LineTypeProp>();
                DrawingBase.LineTypeProp ltypeprop1;
                ltypeprop1=new DrawingBase.LineTypeProp();
                ltypeprop1.Name="Continuous";
                ltypeprop1.Description="Kesiksiz";
                ltypeproplist1.Add(ltypeprop1);
                ltypeprop1=new DrawingBase.LineTypeProp();
                ltypeprop1.Name="Center";
                ltypeprop1.Description="Medialine";
                ltypeprop1.DashedElements=new double[] { 38.1,12.7,6.35,6.35 };
                ltypeproplist1.Add(ltypeprop1);
                ltypeprop1=new DrawingBase.LineTypeProp();
                ltypeprop1.Name="Hidden";
                ltypeprop1.Description="Hidden";
                ltypeprop1.DashedElements=new double[] { 12.7,6.35 };
                ltypeproplist1.Add(ltypeprop1);
                ltypeprop1=new DrawingBase.LineTypeProp();
                ltypeprop1.Name="Dot";
                ltypeprop1.Description="Sapit";
                ltypeprop1.DashedElements=new double[] { 6.35 };
                ltypeproplist1.Add(ltypeprop1);
                ltypeprop1=new DrawingBase.LineTypeProp();
                ltypeprop1.Name="Dashdot";
                ltypeprop1.Description="Sapit-Thru";
                ltypeprop1.DashedElements=new double[] { 19.05,6.35,6.35,6.35 };
                ltypeproplist1.Add(ltypeprop1);
                ltypeprop1=new DrawingBase.LineTypeProp();
                ltypeprop1.Name="Dashed";
                ltypeprop1.Description="Cizgili";
                ltypeprop1.DashedElements=new double[] { 12.7,6.35 };
                ltypeproplist1.Add(ltypeprop1);
                ltypeprop1=new DrawingBase.LineTypeProp();
                ltypeprop1.Name="Divide";
                ltypeprop1.Description="Bolumlenmis";
                ltypeprop1.DashedElements=new double[] { 25.4,6.35,6.35,6.35,6.35,6.35 };
                ltypeproplist1.Add(ltypeprop1);
                return ltypeproplist1;
            }
        }

    }
}
