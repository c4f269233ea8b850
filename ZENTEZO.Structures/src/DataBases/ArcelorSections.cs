/*
 * Turns one already-split catalogue row into a typed steel section object. CreateSection picks a
 * builder by ArcelorSectionType, and the builder parses fixed column positions into a new object,
 * then runs the sentinel pass calculate_nullvalues_aftercreating. Back in CreateSection, one more
 * pass copies thickness and width fields when the result tests as ArselorFlange or ArcelorChannel.
 * The builders read the same column positions. They differ only in the concrete type they create
 * and the GroupName they stamp from the enum member's name. No state is kept between calls, and
 * each call returns a newly created object or null.
 */
#region

using SectionDesigner;

#endregion

namespace ZENTEZO.Structures.DataBases
{
    /// <summary>
    /// Builds AnalysisSection objects from one split catalogue row; values are positional, so the
    /// index of each column must match the row layout.
    /// </summary>
    public partial class ArcelorSections
    {
        /// <summary>
        /// captions is not read by any builder. Returns null for a section type not listed, and
        /// callers must handle that.
        /// </summary>
        internal static AnalysisSection CreateSection(string[] captions, string[] values, ArcelorSectionType tip)
        {
            // Left unassigned on the default path, which returns before sec is read, so the
            // definite-assignment check still passes.
            AnalysisSection sec;
            // Each enum member listed maps to exactly one builder. An integer cast to the enum
            // that matches no listed member falls through to default.
            switch (tip)
            {
                // The captions argument goes unchanged into every builder, and no builder reads
                // it, so a caller passing null for it causes no error.
                case ArcelorSectionType.Pipe:
                    sec = CreatePipe(captions, values);
                    break;

                // SquarePipe and Rectangle parse identically; only the concrete class and the
                // stamped GroupName let later lookups tell their rows apart.
                case ArcelorSectionType.SquarePipe:
                    sec = CreateSquarePipe(captions, values);
                    break;
                // Rectangle rows are stamped with the enum name "Rectangle", not "RectanglePipe",
                // because GroupName comes from ArcelorSectionType.Rectangle.ToString().
                case ArcelorSectionType.Rectangle:
                    sec = CreateRectanglePipe(captions, values);
                    break;
                // The ArselorFlange created here matches the type test in the fix-up below, so its
                // WebThickness, tfs and FlangeWidth get filled.
                case ArcelorSectionType.Flange:
                    sec = CreateWideFlange(captions, values);
                    break;
                // ArcelorFlangeTaper gets the thickness copy below only if it derives from
                // ArselorFlange or ArcelorChannel, since the fix-up tests with `is`.
                case ArcelorSectionType.Tapper_Flange:
                    sec = CreateWideFlangeTaper(captions, values);
                    break;
                // Angle rows are not matched by the fix-up's type test unless ArcelorAngle derives
                // from one of the two tested types.
                case ArcelorSectionType.Angle:
                    sec = CreateAngle(captions, values);
                    break;
                // Angle_Non is the enum name that becomes the GroupName of unequal angles.
                case ArcelorSectionType.Angle_Non:
                    sec = CreateAngleUnequal(captions, values);
                    break;
                // ArcelorChannel is the second type the fix-up accepts, so channels get the same
                // three copied fields as wide flanges.
                case ArcelorSectionType.Channel:
                    sec = CreateChannel(captions, values);
                    break;
                // Like the tapered flange, the tapered channel gets the copy only through
                // inheritance from a tested type.
                case ArcelorSectionType.Tapper_Channel:
                    sec = CreateChannelTaper(captions, values);
                    break;
                // Returning here skips the fix-up call, so that pass never receives null. A caller
                // that casts the result straight to ArcelorSection then dereferences it fails on
                // this value.
                default:
                    return null;
            }
            // Runs after every successful builder, so any change made here applies to all
            // catalogue sections.
            modify_values_aftercreatinf_forarcelorsections(sec);
            // sec always holds a newly built object at this point, because every case above
            // assigns one before breaking.
            return sec;
        }

        /// <summary>
        /// Example: a Flange row with column 6 "7.1", column 12 "10.7" and column 3 "150" leaves
        /// WebThickness 7.1, tfs 10.7 and FlangeWidth 150. The tuple's right side is evaluated in
        /// full before any target is written, so the three reads see the values as parsed.
        /// </summary>
        private static void modify_values_aftercreatinf_forarcelorsections(AnalysisSection sec)
        {
            // An I's or a channel's web and flange thicknesses and flange width, as the joints read
            // them on a section (its shape is made of them).
            if (sec is ArcelorSection row && (row is ArselorFlange || row is ArcelorChannel))
                (row.WebThickness, row.tfs, row.FlangeWidth) = (row.Thickness, row.Alt_Thickness_of_chamber, row.B);
        }


        /// <summary>
        /// Same column layout as CreateSquarePipe (H and B the outside diameter), stored under the
        /// Pipe group name.
        /// </summary>
        private static AnalysisSection CreatePipe(string[] captions, string[] values)
        {
            // Object-initializer assignments run in the listed order. If any parse throws, the
            // half-filled object is dropped and nothing is returned, so a bad row fails as a
            // whole.
            var sec = new ArselorPipe
            {
                GroupName = ArcelorSectionType.Pipe.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // Runs inside the builder, so the sentinel values are already in place before
            // CreateSection applies its flange and channel copy.
            calculate_nullvalues_aftercreating(sec);
            // Returned as the AnalysisSection base type; the concrete type is recovered later only
            // through type tests or casts.
            return sec;
        }

        /// <summary>
        /// Rows must hold at least 37 fields; a short row throws IndexOutOfRangeException and a
        /// non-numeric field throws FormatException, since double.Parse is used with the current
        /// culture. Columns 1 and 9 are skipped, and 19 and 20 feed Iw and It out of order.
        /// </summary>
        private static AnalysisSection CreateSquarePipe(string[] captions, string[] values)
        {
            // Column map by property: 0 name, 2 to 8 outer and inner sizes, thickness and two
            // radii, 10 to 13 the w1, w2 and chamber thickness fields, 14 to 18 areas and weight,
            // 19 and 20 Iw and It, 21 to 26 inertias and ratios, 27 to 34 section moduli, 35 and
            // 36 AvY and AvZ.
            var sec = new ArcelorSquarePipe
            {
                GroupName = ArcelorSectionType.SquarePipe.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // Must run after all fields are parsed so that zero or tiny values read from the row
            // are replaced.
            calculate_nullvalues_aftercreating(sec);
            // The caller receives the object after the sentinel pass, so a zero read for a
            // property that pass tests is no longer visible here.
            return sec;
        }
        /// <summary>
        /// Same column layout as CreateSquarePipe; only the concrete type and GroupName differ.
        /// </summary>
        private static AnalysisSection CreateRectanglePipe(string[] captions, string[] values)
        {
            // H and B come from separate columns 2 and 3, and nothing here checks them against
            // each other. A row with H 100 and B 200 is stored exactly as given.
            var sec = new ArcelorRectanglePipe
            {
                GroupName = ArcelorSectionType.Rectangle.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // The sentinel pass is type-independent: it receives the object as AnalysisSection and
            // tests only base-class properties.
            calculate_nullvalues_aftercreating(sec);
            // Returned as AnalysisSection, so CreateSection can apply the same type-tested fix-up
            // it uses for every builder.
            return sec;
        }

        /// <summary>
        /// Same column layout as CreateSquarePipe; any change to the row format must be applied to
        /// every builder in this class.
        /// </summary>
        private static AnalysisSection CreateWideFlange(string[] captions, string[] values)
        {
            // Parsed from the same positions as the hollow sections, including chamber columns 10
            // to 13. Column 12, held in Alt_Thickness_of_chamber, is later copied into tfs by
            // CreateSection.
            var sec = new ArselorFlange
            {
                GroupName = ArcelorSectionType.Flange.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // WebThickness, tfs and FlangeWidth are not set by this initializer; they receive
            // values only from the copy that CreateSection makes afterwards.
            calculate_nullvalues_aftercreating(sec);
            // The object is returned before the flange fix-up runs, so right here its three copied
            // fields still hold whatever the type initialises them to.
            return sec;
        }

        /// <summary>
        /// Same column layout as CreateSquarePipe, stored under the Tapper_Flange group name.
        /// </summary>
        private static AnalysisSection CreateWideFlangeTaper(string[] captions, string[] values)
        {
            // The taper has no columns of its own; any taper-specific data must already fit one of
            // the 37 shared positions.
            var sec = new ArcelorFlangeTaper
            {
                GroupName = ArcelorSectionType.Tapper_Flange.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // Same sentinel pass as the other builders, applied before CreateSection's type test.
            calculate_nullvalues_aftercreating(sec);
            // Returned without the flange-specific fields unless ArcelorFlangeTaper derives from a
            // type CreateSection tests.
            return sec;
        }

        /// <summary>
        /// Same column layout as CreateSquarePipe, stored under the Angle group name.
        /// </summary>
        private static AnalysisSection CreateAngle(string[] captions, string[] values)
        {
            // An empty field at any parsed position makes double.Parse throw. A blank cell must
            // therefore hold a number such as 0 before the sentinel pass can replace it.
            var sec = new ArcelorAngle
            {
                GroupName = ArcelorSectionType.Angle.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // Angle rows reach the sentinel pass with the same property set as every other shape.
            calculate_nullvalues_aftercreating(sec);
            // The angle object is complete here, since CreateSection's copy does not match it
            // unless it inherits from a tested type.
            return sec;
        }

        /// <summary>
        /// Same column layout as CreateSquarePipe, stored under the Angle_Non group name.
        /// </summary>
        private static AnalysisSection CreateAngleUnequal(string[] captions, string[] values)
        {
            // Parsing uses the current culture: under a culture with a comma decimal separator,
            // "7.1" reads the dot as a group separator and gives 71. Row text and culture must
            // agree.
            var sec = new ArcelorAngleUneq
            {
                GroupName = ArcelorSectionType.Angle_Non.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // The sentinel thresholds are the same for equal and unequal angles, since the pass
            // does not look at the type.
            calculate_nullvalues_aftercreating(sec);
            // Returned to CreateSection, which stamps nothing further on it.
            return sec;
        }

        /// <summary>
        /// Same column layout as CreateSquarePipe, stored under the Channel group name.
        /// </summary>
        private static AnalysisSection CreateChannel(string[] captions, string[] values)
        {

            // Channels read thickness at column 6 and chamber thickness at column 12; those become
            // WebThickness and tfs through the fix-up.
            var sec = new ArcelorChannel
            {
                GroupName = ArcelorSectionType.Channel.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // The sentinel pass runs before the channel fix-up, as for every builder.
            calculate_nullvalues_aftercreating(sec);
            // The fix-up applies after this return, because ArcelorChannel matches CreateSection's
            // type test.
            return sec;
        }

        /// <summary>
        /// Same column layout as CreateSquarePipe, stored under the Tapper_Channel group name.
        /// </summary>
        private static AnalysisSection CreateChannelTaper(string[] captions, string[] values)
        {

            // The tapered channel reads the same 37 positions, so its rows must also hold at least
            // 37 fields.
            var sec = new ArcelorChannelTaper
            {
                GroupName = ArcelorSectionType.Tapper_Channel.ToString(),
                SectionName = values[0],
                H = double.Parse(values[2]),
                B = double.Parse(values[3]),
                Innerheight = double.Parse(values[4]),
                Innerwidth = double.Parse(values[5]),
                Thickness = double.Parse(values[6]),
                Alt_cascade_r1 = double.Parse(values[7]),
                Ust_cascade_r2 = double.Parse(values[8]),
                Alt_Inneridth_chamber_w1 = double.Parse(values[10]),
                Ust_Inneridth_chamber_w2 = double.Parse(values[11]),
                Alt_Thickness_of_chamber = double.Parse(values[12]),
                Ust_Thickness_of_chamber = double.Parse(values[13]),
                Area = double.Parse(values[14]),
                Shear_Area = double.Parse(values[15]),
                Roller_Way_Weight = double.Parse(values[16]),
                Surface_Area = double.Parse(values[17]),
                Diameter_Zone_Area = double.Parse(values[18]),
                IX = double.Parse(values[21]),
                IY = double.Parse(values[22]),
                IZ = double.Parse(values[23]),
                IX_to_A = double.Parse(values[24]),
                IY_to_A = double.Parse(values[25]),
                IZ_to_A = double.Parse(values[26]),
                Iw = double.Parse(values[19]),
                It = double.Parse(values[20]),
                Wx_el = double.Parse(values[27]),
                Wx_pl = double.Parse(values[28]),
                Wy_el_up = double.Parse(values[29]),
                Wy_el_down = double.Parse(values[30]),
                Wy_pl = double.Parse(values[31]),
                Wz_el_up = double.Parse(values[32]),
                Wz_el_down = double.Parse(values[33]),
                Wz_pl = double.Parse(values[34]),
                AvY = double.Parse(values[35]),
                AvZ = double.Parse(values[36])
            };
            // Any replaced property holds its large sentinel from here on; the builder makes no
            // further changes.
            calculate_nullvalues_aftercreating(sec);
            // Returned to CreateSection, where its GroupName "Tapper_Channel" decides its group in
            // the database.
            return sec;
        }

        /// <summary>
        /// Replaces missing or zero section properties with very large values, so a blank column
        /// never leaves a zero divisor or a zero stiffness in later checks. Thresholds differ: Ax,
        /// Ay and Az use 1e-12, Ix and Wxel use 1, and the rest test exactly 0.
        /// </summary>
        private static void calculate_nullvalues_aftercreating(AnalysisSection sec)
        {
            // Areas and inertias get 999999999999, while section moduli get the smaller 999999999.
            if (sec.Ax < 1e-12) sec.Ax = 999999999999;
            // Example: Ix parsed as 0.5 is replaced because 0.5 < 1, while an Iy of 0.5 is kept
            // because Iy is replaced only when exactly 0.
            if (sec.Ix < 1) sec.Ix = 999999999999;
            // A negative Iy such as -3 passes this test unchanged, since only exact zero matches.
            if (sec.Iy == 0) sec.Iy = 999999999999;
            // Same exact-zero rule as Iy: a tiny positive Iz like 1e-9 is kept as read.
            if (sec.Iz == 0) sec.Iz = 999999999999;
            // Example: Wxel 0.8 becomes 999999999, three orders of magnitude below the
            // 999999999999 used for inertias.
            if (sec.Wxel < 1) sec.Wxel = 999999999;
            // The plastic modulus is replaced only when it is exactly zero, unlike the elastic
            // Wxel above it.
            if (sec.Wxpl == 0) sec.Wxpl = 999999999;
            // Exact zero only; a negative Wyel stays negative.
            if (sec.Wyel == 0) sec.Wyel = 999999999;
            // Same exact-zero test as Wypl's elastic counterpart on the previous line.
            if (sec.Wypl == 0) sec.Wypl = 999999999;
            // Only 0 is replaced; a value of 1e-15 survives.
            if (sec.Wzel == 0) sec.Wzel = 999999999;
            // This is the last modulus tested; all six moduli share the 999999999 sentinel.
            if (sec.Wzpl == 0) sec.Wzpl = 999999999;

            // Example: Ay 1e-13 is replaced because it is below 1e-12, and any negative Ay is
            // replaced too, since the test is "less than".
            if (sec.Ay < 1e-12) sec.Ay = 999999999999;
            // A NaN fails every comparison in this method, so a NaN property survives all these
            // tests unchanged.
            if (sec.Az < 1e-12) sec.Az = 999999999999;
        }
    }
}
