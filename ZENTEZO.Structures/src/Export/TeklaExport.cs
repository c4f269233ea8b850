/*
 * Turns a Structure into an exchange model made of parts, bolts, welds, plane cuts and boolean
 * cuts. CreateData starts fresh lists and a fresh Parcalar map. It then exports the column and
 * beam frames through CreateBeamData. After that, ConnectionConvert walks each connection's
 * plates, bolts, anchors, welds and cuts. Parcalar is the shared state: each exported member or
 * plate is stored there under its source object, and later bolts, welds and cuts look their parts
 * up in it, so members must be exported before connections. BenzersizIsim also reads Parcalar to
 * keep part names distinct, and convertteklasection and ConvertTodot build name strings.
 */
using ZENTEZO.Structures.StructureElements.Floors;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO;
using ZENTEZO.Structures.Models;
using System.Collections.Generic;
using System;
using SectionDesigner;
using System.Linq;
using ZENTEZO.Structures.Connections.Connectors;
using BinaryWriter = System.IO.BinaryWriter;
using ReaderFile = System.IO.File;
using System.Text;
using TalmeBex;
using BeamData = TalmeBex.BeamData;
using BoltPart = TalmeBex.BoltPart;
using WeldPart = TalmeBex.WeldPart;

namespace ZENTEZO.Structures.Export
{
    public partial class TeklaExport
    {
        /// <summary>
        /// The model that CreateData reads; only the constructor sets it.
        /// </summary>
        private Structure Structure;

        public TeklaExport(Structure structure)
        {
            this.Structure = structure;
        }
        /// <summary>
        /// Builds the exchange package from the current structure: members first, then connection
        /// parts, bolts, anchors, welds and cuts. Calling it again builds new lists rather than
        /// appending to old ones.
        /// </summary>
        public TalmeBex.Yapı CreateData()
        {
            #region Yapı Oluşturuluyor
            var zentezo = new TalmeBex.Yapı();

            #region Kolon ve Kirişler

            // Members, plates and cutting parts all go into the one part list of the exchange
            // model; bolts, welds and cuts refer to them.
            zentezo.elemanlar = new List<PartData>();
            zentezo.bolts = new List<BoltPart>();
            zentezo.welds = new List<WeldPart>();
            zentezo.planecuts = new List<TalmeBex.Fitting>();
            zentezo.booleancuts = new List<BooleanCutData>();
            // Parcalar is reset on every call, so Parts reflects only the latest CreateData run,
            // and BenzersizIsim compares names only among parts of this run.
            Parcalar = new Dictionary<object, PartData>();

            // Only column and beam frames are exported here. Null entries and other frame kinds
            // are skipped.
            foreach (var item in Structure.Frames)
            {
                // A member listed twice is exported once.
                if (item == null || Parcalar.ContainsKey(item)) continue;
                if (item is not StructureElements.Frames.Column && item is not StructureElements.Frames.Beam) continue;
                // A null conversion (no section, no length) drops the frame.
                var data = CreateBeamData((Frame)item, "", true);
                if (data != null)
                    zentezo.elemanlar.Add(data);
            }


            #endregion

            // This runs after the members are in Parcalar, because plate welds, bolts and cuts
            // find their members there; a frame skipped above is simply absent from those lookups.
            ConnectionConvert(zentezo);

            return zentezo;

            #endregion Yapı Oluşturuluyor
        }

        /// <summary>
        /// The exchange part made of each structure element or connection part, so that bolts,
        /// welds and cuts can refer to it.
        /// </summary>
        private Dictionary<object, PartData> Parcalar;

        /// <summary>
        /// The exchange part made of each structure element and connection part by CreateData.
        /// </summary>
        public IReadOnlyDictionary<object, PartData> Parts => Parcalar;

        /// <summary>
        /// A name not yet given to another part: a repeated name gets "/2", "/3", ...
        /// </summary>
        private string BenzersizIsim(string isim)
        {
            string ret = isim;
            // Each try scans every part made so far: if "B1" and "B1/2" are both taken, the loop
            // tries "B1/2", then "B1/3", and returns "B1/3".
            for (int i = 2; Parcalar.Values.Any(p => p.Name == ret); i++) ret = isim + "/" + i;
            return ret;
        }

        /// <summary>
        /// A member from its start to its end with its section and material; with kontrol, null
        /// for a member without a section or length. Columns are numbered "C", the others "B",
        /// when they have no name of their own (isim, else the member's).
        /// </summary>
        private BeamData CreateBeamData(Frame frame, string isim = null, bool kontrol = false)
        {
            // Without kontrol, a frame with no section still becomes a part; its Profile then
            // comes from convertteklasection, which returns an empty string for a null section.
            if (kontrol && (frame.FrameSection == null || frame.Start.DistanceTo(frame.End) <= 0)) return null;
            bool kolon = frame is StructureElements.Frames.Column;
            // The name is a non-empty isim, else the frame's own name, else "C" or "B" plus its
            // 1-based index in Structure.Frames (a column at index 3 gives "C4", and a frame not
            // in the list gives index 0). The section's own name is used as Profile, and
            // convertteklasection is asked only when that name is null.
            var data = new BeamData
            {
                Name = BenzersizIsim(string.IsNullOrEmpty(isim) ? frame.Name ?? (kolon ? "C" : "B") + (Structure.Frames.IndexOf(frame) + 1) : isim),
                Profile = frame.FrameSection?.SectionName ?? convertteklasection(frame.FrameSection, true),
                Material = frame.Material?.Name,
                BeamType = kolon ? TalmeBex.BeamType.Column : TalmeBex.BeamType.Beam,
                Start = ToPoints3d(frame.Start),
                End = ToPoints3d(frame.End)
            };
            // The frame object itself is the key that ParentFrame lookups, welds, bolts and cuts
            // use later; a second call for the same frame replaces the entry.
            Parcalar[frame] = data;
            return data;
        }

        /// <summary>
        /// The member a connection plate stands on.
        /// </summary>
        private static Frame ParentFrame(PartPlate plate) => plate.ReferenceFrame ?? plate.MainStructureElement as Frame;

        #region Connection Convert

        /// <summary>
        /// Each connection has its own try, so a failure drops the rest of that connection's items
        /// but not other connections. Plates, bolts, anchors and cuts also have their own tries, so
        /// a failing one is skipped alone. Plates are stored in Parcalar first so that the same
        /// connection's bolts, welds and cuts can find them.
        /// </summary>
        private void ConnectionConvert(TalmeBex.Yapı zentezo)
        {
            foreach (DetailBase connection in Structure.Connections)
            {
                try { 
                #region Parçalar Oluşturuluyor
                // SpliceGusset.Listed maps each part to a sequence, and SelectMany flattens these
                // sequences; only PartPlate results are exported.
                foreach (var part in connection.Parts.SelectMany(Connections.BeamSplices.SpliceGusset.Listed))
                {
                    if (part is PartPlate plate)
                    {
                        try
                        {
                            // A deleted plate gets no entry in Parcalar, so bolts, welds and cuts
                            // that touch it find nothing for it.
                            if (plate.IsDeleted) continue;
                            var profile = new PlateData();
                            // The profile is "PL" plus the thickness: a thickness of 12 gives
                            // "PL12". A fractional thickness keeps its decimals, formatted by the
                            // current culture.
                            profile.Profile = "PL" + plate.Thickness;
                            profile.Material = plate.PlateMaterial?.Name;
                            profile.IsConnectionElement = true;
                            // The corners on the plate's mid plane: its outline laid along its
                            // main and top directions from its position.
                            profile.PlatePoints = plate.ConvertPoint_2d_to_3d(plate.GetNotChamferedPoints()).Select(p => ToPoints3d(plate.Position + p)).ToArray();
                            // Null when the plate has no reference frame and its main element is
                            // not a Frame; such a plate gets no weld and no end fitting.
                            Frame frame = ParentFrame(plate);
                            // The name falls back from the plate's name to its member's name, then
                            // to "PL". Unnamed plates on one member therefore share that member's
                            // name, and BenzersizIsim adds "/2", "/3" and so on.
                            profile.Name = BenzersizIsim(plate.Name ?? frame?.Name ?? "PL");
                            Parcalar[plate] = profile;
                            zentezo.elemanlar.Add(profile);

                            // The plate is shop-welded to the member it stands on; an end plate
                            // also fits the member's end at its face.
                            if (frame != null && Parcalar.TryGetValue(frame, out PartData uye))
                            {
                                // The weld size is 0.7 times the thinner of the plate and the
                                // section's largest thickness. A 20 plate on a section whose
                                // GetMaxThicknes is 15 gives 10.5; without a section, a 12 plate
                                // gives 8.4.
                                zentezo.welds.Add(new WeldPart { Main = new[] { uye }, Secondary = new PartData[] { profile }, ShopWeld = true, SizeAbove = Math.Min(plate.Thickness, frame.FrameSection?.GetMaxThicknes() ?? plate.Thickness) * 0.7 });
                                // The fitting plane for an end plate is its face on the side
                                // opposite its normal: the position moved back half the thickness,
                                // spanned by the main and top directions, and applied to the
                                // member.
                                if (plate is Connections.ConnectionParts.EndPlate.PartPlateFrameEndRectangle)
                                    zentezo.planecuts.Add(new TalmeBex.Fitting { Origin = ToPoints3d(plate.Position - plate.Normal * (plate.Thickness / 2)), AxisX = ToPoints3d(plate.MainDirection), AxisY = ToPoints3d(plate.TopDirection), Parent = uye });
                            }
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }

                #endregion

                #region Bolt Cuts Oluşturuluyor

                // Bolts and anchors go through the same CreateBoltData. A null result means no
                // item is exported.
                foreach (var cut in connection.Bolts)
                {
                    try
                    {
                        var bolt = CreateBoltData(cut, connection);
                        if (bolt == null) continue;
                        zentezo.bolts.Add(bolt);
                    }
                    catch (Exception e)
                    {

                    }
                }
                
                // An item that is an AnchorBolt gets the "ANCHOR" standard inside CreateBoltData
                // instead of "8.8".
                foreach (var anchorbolt in connection.Anchors)
                {
                    try
                    {
                        var anchor = CreateBoltData(anchorbolt, connection);
                        if (anchor == null) continue;
                        zentezo.bolts.Add(anchor);
                    }
                    catch (Exception e)
                    {

                    }
                }

                // Welds between two parts or members.
                foreach (var weld in connection.Welds)
                {
                    // Weld parts are resolved through Parcalar in order, dropping nulls and parts
                    // that were never exported. The first part found becomes Main and the others
                    // Secondary. Welds have no try of their own, so an exception here reaches the
                    // connection's catch, and that connection's cuts are then not processed.
                    var kaynakli = (weld.ConnectedPart ?? new Part[0]).Where(p => p != null).Select(p => Parcalar.TryGetValue(p, out PartData d) ? d : null).Where(d => d != null).ToArray();
                    if (kaynakli.Length < 2) continue;
                    // a1main and a2main give the sizes above and below; ShopWeld is not set here,
                    // unlike the plate welds above.
                    zentezo.welds.Add(new WeldPart { Main = new[] { kaynakli[0] }, Secondary = kaynakli.Skip(1).ToArray(), SizeAbove = weld.a1main, SizeBelow = weld.a2main });
                }

                #endregion

                #region Cuts Oluşturuluyor

                // A cut whose shape stands as a part of the model (a plate or a member) takes
                // that part out of the element it cuts.
                foreach (var cut in connection.Cuts)
                {
                    try
                    {
                        // Bolt holes are skipped here. Bolts are already exported above.
                        if (cut is CutBolts) continue;
                        // The cutting part is the first connected part found in Parcalar; the cut
                        // one is the first connected structure element found; a part that would
                        // cut itself is skipped on the next line.
                        var kesen = (cut.ConnectedPart ?? new Part[0]).Where(p => p != null).Select(p => Parcalar.TryGetValue(p, out PartData d) ? d : null).FirstOrDefault(d => d != null);
                        var kesilen = (cut.ConnectedStructureElement ?? new StructureElements.StructureElement[0]).Where(p => p != null).Select(p => Parcalar.TryGetValue(p, out PartData d) ? d : null).FirstOrDefault(d => d != null);
                        if (kesen == null || kesilen == null || kesen == kesilen) continue;
                        // The element being cut is Father, and the part whose shape is removed is
                        // OperativePart.
                        zentezo.booleancuts.Add(new BooleanCutData { Father = kesilen, OperativePart = kesen });
                    }
                    catch (Exception e)
                    {

                    }
                }

                #endregion
               }
                catch(Exception e)
                {
                    
                }
            }
        }

        /// <summary>
        /// A bolt group: its bolts as an array from its first bolt along the main direction of
        /// the plate it passes through (else across its member), with the spacings of its rows
        /// and columns. It joins the connection's members it does not stand on (first) to its
        /// plates; null when it joins fewer than two exported parts.
        /// </summary>
        private BoltPart CreateBoltData(BoltAnchorBase cut, DetailBase connection)
        {
            // plakalar holds the bolt's own non-null parts. uyeler holds the connection's
            // structure elements minus those the bolt stands on.
            var plakalar = (cut.ConnectedPart ?? new Part[0]).Where(p => p != null).ToArray();
            var uyeler = connection.ConnectionStructureElements.Except(cut.ConnectedStructureElement ?? new StructureElements.StructureElement[0]);
            // Members come before plates, each mapped through Parcalar; unexported items drop out,
            // and Distinct keeps each part once. A beam plus one plate gives two parts and a bolt;
            // a lone plate gives one part and null.
            var parcalar = uyeler.Cast<object>().Concat(plakalar).Select(p => Parcalar.TryGetValue(p, out PartData d) ? d : null).Where(d => d != null).Distinct().ToArray();
            if (parcalar.Length < 2) return null;

            // A BoltLinear that has bolts contributes all of them. In any other case the item is
            // taken as a single BoltConnector, and if it is not one, the cast gives null and no
            // bolt is made.
            var civatalar = cut is BoltLinear bl && bl.AllBolts.Count > 0 ? bl.AllBolts.Cast<BoltConnector>().ToList() : new List<BoltConnector> { cut as BoltConnector };
            if (civatalar[0] == null) return null;
            var plaka = plakalar.OfType<PartPlate>().FirstOrDefault();
            // The axes come from the first plate's main and top directions. Without a plate, they
            // come from the DirectionZ and DirectionY of the first frame the bolt stands on, and
            // with neither they are global Z and Y.
            Vector3d x = plaka != null ? plaka.MainDirection : (cut.ConnectedStructureElement?.OfType<Frame>().FirstOrDefault()?.DirectionZ ?? new Vector3d(0, 0, 1));
            Vector3d y = plaka != null ? plaka.TopDirection : (cut.ConnectedStructureElement?.OfType<Frame>().FirstOrDefault()?.DirectionY ?? new Vector3d(0, 1, 0));
            // Rows and columns: the distinct positions of the bolts along x and y.
            List<double> Sirala(Vector3d d) => civatalar.Select(c => Math.Round(Vector3d.Dot(c.Point, d), 3)).Distinct().OrderBy(v => v).ToList();
            // Positions are rounded to three decimals before Distinct, so nearly equal positions
            // share a row or column. Bolts at x 0, 75, 150 and y 0, 60 give xs [0, 75, 150] and ys
            // [0, 60].
            var xs = Sirala(x);
            var ys = Sirala(y);
            // The origin of the array is the bolt lowest along x, with ties broken by the lowest
            // along y.
            var ilk = civatalar.OrderBy(c => Vector3d.Dot(c.Point, x)).ThenBy(c => Vector3d.Dot(c.Point, y)).First().Point;
            // BoltSize and CutLenght come from the first bolt alone. SecondPosition lies from the
            // origin along x by the full x span, but at least 1, so the two points differ even
            // when all bolts share one x. With the example above it is ilk + x * 150.
            var bolt = new BoltPart
            {
                ConnectedElements = parcalar,
                RotateType = RotationEnum.FRONT,
                Bolt = true,
                Washer1 = true,
                Nut1 = true,
                BoltType = BoltTypeEnum.BOLT_TYPE_SITE,
                BoltSize = civatalar[0].BoltDiameter,
                BoltStandard = cut is AnchorBolt ? "ANCHOR" : "8.8",
                CutLenght = civatalar[0].Length,
                FirstPosition = ToPoints3d(ilk),
                SecondPosition = ToPoints3d(ilk + x * Math.Max(1, xs[xs.Count - 1] - xs[0]))
            };
            // Each spacing list starts with 0 and then adds the gap between neighbouring distinct
            // positions: xs [0, 75, 150] gives 0, 75, 75, and ys [0, 60] gives 0, 60.
            bolt.AddBoltDistX(0);
            for (int i = 1; i < xs.Count; i++) bolt.AddBoltDistX(xs[i] - xs[i - 1]);
            bolt.AddBoltDistY(0);
            for (int i = 1; i < ys.Count; i++) bolt.AddBoltDistY(ys[i] - ys[i - 1]);
            return bolt;
        }



        private Points3d ToPoints3d(Vector3d vector3d)
        {
            return new Points3d(vector3d.X, vector3d.Y, vector3d.Z);
        }
        /// <summary>
        /// Returns the name of a selected node, checking Node1 first; when neither is selected it
        /// also returns Node2's name.
        /// </summary>
        private string GetReferenceNodeName(Frame frame)
        {
            if (frame.Node1.IsSelected)
                return frame.Node1.Name;

            if (frame.Node2.IsSelected)
                return frame.Node2.Name;

            return frame.Node2.Name;
        }

        /// <summary>
        /// Builds a profile name from the section's NormalType and sizes, using the integer part of
        /// Hbi, so an IPE with Hbi 300.6 gives "I300". With useframebound, the first frame using
        /// this same section object picks the column table or the beam table, and with no such
        /// frame the result is empty.
        /// </summary>
        public string convertteklasection(SectionDesigner.GeometricSection section,bool useframebound)
        {
            string sectionname = String.Empty;
            if (section == null) return string.Empty;
            if (useframebound)
            {
                var frame = Structure.Frames.OfType<Frame>().FirstOrDefault(f => f.FrameSection == section);
                if (frame != null)
                {
                    if (frame is StructureElements.Frames.Column)
                    {
                        // The column table covers IPE, I, BOB, TBOB, GBOB and DIR; any other type
                        // falls through to the empty result.
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.IPE)
                            return sectionname = "I" + ((int)frame.FrameSection.Hbi);
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.I)
                            return sectionname = "hea" + ((int)frame.FrameSection.Hbi);
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.BOB)
                            return sectionname = "bob" + ((int)frame.FrameSection.Hbi);
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.TBOB)
                            return sectionname = "bb" + ((int)frame.FrameSection.Hbi);
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.GBOB)
                            return sectionname = "GB" + ((int)frame.FrameSection.Hbi);
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.DIR)
                            return sectionname = "R" + ((int)frame.FrameSection.Hbi);

                    }
                    else
                    {
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.IPE)
                            return sectionname = "I" + (int)frame.FrameSection.Hbi;
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.I)
                            return sectionname = "hea" + (int)frame.FrameSection.Hbi;
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.BOB)
                        {
                            // BOB sets sectionname without returning; no later check matches, so
                            // it is returned at the end. Equal flanges give Hbi plus both flanges
                            // (Hbi 200, Tfi 10 gives "BOB-220"). Unequal flanges give total depth,
                            // Tfi and Tfs (200, 10, 12 gives "BOB-222-10-12").
                            var tp = frame.FrameSection;
                            if (tp.Tfi == tp.Tfs)
                                sectionname = "BOB-" + (int)(tp.Hbi + tp.Tfi * 2);
                            else
                                sectionname = "BOB-" + (int)(tp.Hbi + tp.Tfs + tp.Tfi) + "-" + (int)(tp.Tfi) + "-" + (int)(tp.Tfs);
                        }
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.TBOB)
                            return sectionname = "bb" + (int)frame.FrameSection.Hbi;
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.GBOB)
                            return sectionname = "GB" + (int)frame.FrameSection.Hbi;
                        // Only the first two digits of the truncated Hbi are kept, so 310 gives
                        // "W31", and TW below works the same way with "T".
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.WF)
                            return sectionname = "W" + ((int)frame.FrameSection.Hbi).ToString().Substring(0, 2);
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.TW)
                            return sectionname = "T" + ((int)frame.FrameSection.Hbi).ToString().Substring(0, 2);
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.SHS)
                            return sectionname = "SHS" + (int)frame.FrameSection.D;
                        // RHS gets no size in its name, while SHS uses D.
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.RHS)
                            return sectionname = "RHS";
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.DIR)
                            return sectionname = "R" + (int)frame.FrameSection.Hbi;
                        if (frame.FrameSection.NormalType == StructureElements.Frames.NormalType.TeklaProfile)
                            return sectionname = frame.FrameSection.SectionName;
                    }
                }
            }
            else
            {
                {
                    // Without the frame lookup, the section's own type follows the beam table,
                    // except that it has no case that returns the section's own name.
                    if (section.NormalType == NormalType.IPE)
                        return sectionname = "I" + (int)section.Hbi;
                    if (section.NormalType == NormalType.I)
                        return sectionname = "hea" + (int)section.Hbi;
                    if (section.NormalType == NormalType.BOB)
                    {
                        if (section.Tfi == section.Tfs)
                            sectionname = "BOB-" + (int)(section.Hbi + 2 * section.Tfi);
                        else
                        {
                            var tp = section;
                            sectionname = "BOB-" + (int)(tp.Hbi + tp.Tfs + tp.Tfi) + "-" + (int)(tp.Tfi) + "-" + (int)(tp.Tfs);
                        }
                    }
                    if (section.NormalType == NormalType.TBOB)
                        return sectionname = "bb" + (int)section.Hbi;
                    if (section.NormalType == NormalType.GBOB)
                        return sectionname = "GB" + (int)section.Hbi;
                    if (section.NormalType == NormalType.WF)
                        return sectionname = "W" + ((int)section.Hbi).ToString().Substring(0, 2);
                    if (section.NormalType == NormalType.TW)
                        return sectionname = "T" + ((int)section.Hbi).ToString().Substring(0, 2);
                    if (section.NormalType == NormalType.SHS)
                        return sectionname = "SHS" + (int)section.D;
                    if (section.NormalType == NormalType.RHS)
                        return sectionname = "RHS";
                    if (section.NormalType == NormalType.DIR)
                        return sectionname = "R" + (int)section.Hbi;
                }
            }
            // Empty for a null section, an unmatched type or no frame found; BOB names also come
            // back here.
            return sectionname;
        }

        /// <summary>
        /// Replaces brackets, braces, angle brackets, '=' and '^' each with a fixed token written
        /// between '&amp;' and ';', and copies every other character as it is: "a(b)" gives
        /// "a&amp;serk;b&amp;serp;".
        /// </summary>
        public string ConvertTodot(string value)
        {
            StringBuilder result = new StringBuilder();

            foreach (char c in value)
            {
                switch (c)
                {
                    case '(':
                        result.Append("&serk;");
                        break;
                    case ')':
                        result.Append("&serp;");
                        break;
                    case '[':
                        result.Append("&serik;");
                        break;
                    case ']':
                        result.Append("&serip;");
                        break;
                    case '=':
                        result.Append("&serneq;");
                        break;
                    case '{':
                        result.Append("&sers;");
                        break;
                    case '}':
                        result.Append("&serc;");
                        break;
                    case '<':
                        result.Append("&serb;");
                        break;
                    case '>':
                        result.Append("&sert;");
                        break;
                    case '^':
                        result.Append("&serk;&serk;");
                        break;
                    default:
                        // Diğer karakterleri olduğu gibi ekliyoruz
                        result.Append(c);
                        break;
                }
            }

            return result.ToString();
        }
        #endregion
    }
}
