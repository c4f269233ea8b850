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

namespace ZENTEZO.Structures.Export
{
    public partial class TeklaExport
    {
        private Structure Structure;

        public TeklaExport(Structure structure)
        {
            this.Structure = structure;
        }
        /// <summary>
        /// Builds the exchange package from the current structure: members first, then connection
        /// parts, bolts, anchors and cuts. Calling it again builds new lists rather than appending
        /// to old ones.
        /// </summary>
        public TalmeBex.Yapı CreateData()
        {
            #region Yapı Oluşturuluyor
            var zentezo = new TalmeBex.Yapı();

            #region Kolon ve Kirişler

            zentezo.Kolonlar = new List<PartData>();
            zentezo.DiğerPartlar = new List<PartData>();
            zentezo.Kirisler = new List<BeamData>();

            // Only Pole and Beam frames are exported here. Null entries and other frame kinds are
            // skipped.
            foreach (var item in Structure.Frames)
            {
                if (item == null) continue;
                if (item is not StructureElements.Frames.Pole && item is not StructureElements.Frames.Beam) continue;
                // The first conversion only acts as a gate: a null result drops the frame. Beams
                // are converted a second time with default arguments before being added.
                var data = CreateBeamData(item,"", true);
                if (data != null)
                {
                    // Plan bracing and diagonals go to the other-parts list whatever their frame
                    // type. The rest are kept only when their element type is Beam, so Kolonlar
                    // stays empty in this method.
                    if (item.StructuralType == StructureElements.Frames.StructuralFrameType.PlanBracing ||
                        item.StructuralType == StructureElements.Frames.StructuralFrameType.Diagonal)
                        zentezo.DiğerPartlar.Add(data);
                    else
                    {
                        if(item.ElementFrameType == StructureElements.Frames.ElementFrameType.Beam)
                        zentezo.Kirisler.Add(CreateBeamData(item));
                    }
                }
            }


            #endregion

            ConnectionConvert(zentezo);

            return zentezo;

            #endregion Yapı Oluşturuluyor
        }
        #region Connection Convert

        /// <summary>
        /// Each connection is wrapped in its own try, so a failure skips the rest of that
        /// connection and moves on to the next. Each part, bolt and cut also has its own try, so
        /// one bad item does not stop its siblings.
        /// </summary>
        private void ConnectionConvert(TalmeBex.Yapı zentezo)
        {
            // Plates, contour plates, bolts, anchors and cuts all go into this one list, in the
            // order they are produced.
            zentezo.HedefOluştur = new List<PartData>();

            foreach (ConnectionElement connection in Structure.Connections)
            {
                try { 
                #region Parçalar Oluşturuluyor
                foreach (var part in connection.ConnectionParts)
                {
                    if (part is PartPlate plate)
                    {
                        try
                        {
                            // The continue sits inside the try, so a deleted plate is skipped
                            // without reaching the catch.
                            if (plate.IsDeleted) continue;
                            var profile = new PlateData();
                            profile.SectionType = "PL";
                            profile.Sectioninfo = plate.SectionName;
                            profile.x_Loc1 = (decimal)plate.Length;
                            profile.y_Loc1 = (decimal)plate.Width;
                            // Dictionary indexers throw KeyNotFoundException for an unmapped
                            // material, wall type or element type. The catch below then drops only
                            // this plate.
                            profile.Malzeme = ZENTEZOTeklaSec.ZENTEZOToTekla[plate.Material];
                            profile.Position = plate.Position.ToString();
                            var centerplate = plate.GetCenterRay();
                            // The reference point is offset from the centre ray by half the plate
                            // width. For example, a 200 wide plate is offset by 100 along the
                            // rotated normal.
                            double uzak = plate.Width / 2f;
                            // Start from +Z, turn it about Y by the projected XZ angle, scale it
                            // to the offset, then roll it about the ray direction by the normal
                            // angle. The two rotations are not interchangeable, so keep this
                            // order.
                            Vector3d normal = new Vector3d(0, 0, 1);
                                normal.RotateAxis(plate.Normal.ProjectedXZ.Angle, Vector3d.YAxis);
                            normal = normal.Unit() * uzak;
                            normal.Rotate(plate.Normal.Angle, centerplate.Direction);
                            var point = centerplate.Location + normal;
                            profile.Points = ToPoints3d(point);
                            // Crossing twice with the normal gives a vector that is perpendicular
                            // to the normal and lies back in the plane of the ray and the normal.
                            // This is used as the plate's local x direction.
                            Vector3d cross = centerplate.Direction.Cross(normal);

                                Vector3d forward = cross.Cross(normal);
                                profile.xvector = ToPoints3d(forward);

                                profile.thickness = (decimal)plate.Thickness;
                            profile.WallType = ZENTEZOTeklaSec.WallTypeToTekla[plate.WallType];
                            profile.ElementType = ZENTEZOTeklaSec.ElementTypes[plate.ElementType];
                            profile.RefFrameName = GetReferenceNodeName(plate.ParentFrame);
                            profile.Refname = plate.ParentFrame.Name;
                                // A parent name carrying "_C_" is cut back to the part before its
                                // first "_C_". For example, "K12_C_3" becomes "K12", so parts stay
                                // linked to the base member name.
                                if (profile.Refname.Contains("_C_"))
                                    profile.Refname = profile.Refname.Split("_C_")[0];

                            profile.Groups = Structure.GetGroup(plate);


                            zentezo.HedefOluştur.Add(profile);
                        }
                        catch (Exception e)
                        {

                        }
                    }
                    else if (part is PartContourPlate contourPlate)
                    {
                        try
                        {
                            if (contourPlate.IsDeleted) continue;
                            // Only geometric sections carry the outline points used below. Contour
                            // plates with any other section kind are skipped.
                            if (contourPlate.Section is not SectionDesigner.GeometricSection geosection) continue;
                            var profile = new ProfileData();
                            profile.SectionType = convertteklasection(geosection, false);
                            if (profile.SectionType != String.Empty)
                            {
                                profile.SectionType = "CUSTOM" + profile.SectionType;
                            }
                            profile.SectionType = "CFP100x50V200H5";
                            profile.Sectioninfo = contourPlate.SectionName;
                            // The outline is copied point by point, and scalex and scaley are the
                            // bounding-box width and height of that outline. For example, X values
                            // from -50 to 50 give a scalex of 100. Max and Min throw on an empty
                            // point list, and the catch then drops the plate.
                            profile.profilview = geosection.Points.Select(x => new Pointview() { PointX = (decimal)x.X, PointY = (decimal)x.Y }).ToList();
                            profile.scalex = (decimal)geosection.Points.Max(x => x.X) - (decimal)geosection.Points.Min(x => x.X);
                            profile.scaley = (decimal)geosection.Points.Max(x => x.Y) - (decimal)geosection.Points.Min(x => x.Y);
                            profile.Malzeme = ZENTEZOTeklaSec.ZENTEZOToTekla[contourPlate.Material];
                            profile.Position = contourPlate.Position.ToString();
                            var centerplate = contourPlate.GetCenterRay();
                            double uzak = contourPlate.Width / 2f;
                            Vector3d normal = new Vector3d(0, 0, 1);
                                normal.RotateAxis(contourPlate.Normal.ProjectedXZ.Angle, Vector3d.YAxis);
                                normal = normal.Unit() * uzak;
                                normal.Rotate(contourPlate.Normal.Angle, centerplate.Direction);
                                var point = centerplate.Location + normal;
                                profile.Points = ToPoints3d(point);

                                Vector3d cross = centerplate.Direction.Cross(normal);

                                Vector3d forward = cross.Cross(normal);
                                profile.xvector = ToPoints3d(forward);


                            profile.thickness = (decimal)contourPlate.Thickness;
                            profile.WallType = ZENTEZOTeklaSec.WallTypeToTekla[contourPlate.WallType];
                            profile.ElementType = ZENTEZOTeklaSec.ElementTypes[contourPlate.ElementType];
                            profile.RefFrameName = GetReferenceNodeName(contourPlate.ParentFrame);
                            profile.Refname = contourPlate.ParentFrame.Name;
                                if (profile.Refname.Contains("_C_"))
                                    profile.Refname = profile.Refname.Split("_C_")[0];

                            profile.Groups = Structure.GetGroup(contourPlate);

                            zentezo.HedefOluştur.Add(profile);
                        }
                        catch (Exception e)
                        {

                        }
                    }
                }

                #endregion

                #region Bolt Cuts Oluşturuluyor

                // Bolts and anchors go through the same CreateBoltData overloads. A null result
                // means no item is exported.
                foreach (var cut in connection.ConnectorGroup.Connectors)
                {
                    try
                    {
                        var bolt = CreateBoltData(cut);
                        if (bolt == null) continue;
                        zentezo.HedefOluştur.Add(bolt);
                    }
                    catch (Exception e)
                    {

                    }
                }
                
                foreach (var anchorbolt in connection.AnchorGroup.Anchors)
                {
                    try
                    {
                        var anchor = CreateBoltData(anchorbolt);
                        if (anchor == null) continue;
                        zentezo.HedefOluştur.Add(anchor);
                    }
                    catch (Exception e)
                    {

                    }
                }

                #endregion

                #region Cuts Oluşturuluyor

                foreach (var cut in connection.ConnectionCuts)
                {
                    try
                    {
                        if (cut is PointCut PointCut)
                        {
                            // Bolt-type point cuts are skipped here. Bolts are already exported
                            // through the connector group above.
                            if ( PointCut.CutType == CutType.Bolt) continue;
                            var profile = new ProfileData();
                            profile.SectionType = "PS0";
                            // Unlike the plates, this normal is not scaled. It stays at the length
                            // the two rotations give it.
                            Vector3d normal = new Vector3d(0, 0, 1);
                            normal.RotateAxis(PointCut.Cutter.Normal.ProjectedXZ.Angle, Vector3d.YAxis);
                            normal.Rotate(PointCut.Cutter.Normal.Angle, PointCut.Cutter.RefRay.Direction);
                            profile.Points = ToPoints3d(PointCut.CenterPoint);
                            profile.xvector = ToPoints3d(normal);
                            // The "_CUT" suffix is added before the "_C_" check, so a name that
                            // contains "_C_" loses the suffix as well.
                            profile.Refname = PointCut.ParentElement.ParentFrame.Name + "_CUT";
                                if (profile.Refname.Contains("_C_"))
                                    profile.Refname = profile.Refname.Split("_C_")[0];
                            profile.Groups = new List<string>();
                            zentezo.HedefOluştur.Add(profile);
                        }
                        else if (cut is FrameCut frameCut)
                        {
                            // Cutters in this connection that act on the cut frame. Frames are
                            // then kept when the first connection containing them is one of these
                            // cutters.
                            var cuttingframes = connection.Cutters.Where(x => x.CuttedFrame == frameCut.Frame).ToArray();
                            var Cutters = Structure.Frames.Where(x => cuttingframes.Contains(Structure.Connections.FirstOrDefault(y => y.Contains(x)))).ToArray();
                            // A frame cut with no matching cutting frames produces nothing.
                            if (Cutters.Length == 0) continue;

                            foreach (var f in Cutters)
                            {
                                try
                                {
                                    var profile = new ProfileData();
                                    profile.SectionType = "CUT-ALL-PLANE";
                                    profile.Sectioninfo = f.Profile.ProfileString();
                                    Vector3d normal = new Vector3d(0, 0, 1);
                                    normal.RotateAxis(f.Normal.ProjectedXZ.Angle, Vector3d.YAxis);
                                    // Both the location and the direction come from the
                                    // interference ray between the cutter and the cut frame.
                                    normal.Rotate(f.Normal.Angle, f.InterferenceRayD(frameCut.Frame).Direction);
                                    profile.Points = ToPoints3d(f.InterferenceRayD(frameCut.Frame).Location);
                                    profile.xvector = ToPoints3d(normal);
                                        profile.Refname = frameCut.ParentElement.ParentFrame.Name + "_CUT";
                                        if (profile.Refname.Contains("_C_"))
                                            profile.Refname = profile.Refname.Split("_C_")[0];
                                        profile.Groups = new List<string>();
                                    zentezo.HedefOluştur.Add(profile);
                                }
                                catch (Exception e)
                                {

                                }
                            }
                        }
                        else if( cut is SurfaceCut surfaceCut)
                        {
                            // Only surface cuts on structure plates are exported. If the cut has
                            // no global points, FirstOrDefault gives the default vector as the
                            // location.
                            if(surfaceCut.CuttedElement is SurfaceStructurePlate plate)
                            {
                                var profile = new ProfileData();
                                profile.SectionType = "CUT-ALL-Surface";
                                Vector3d normal = new Vector3d(0, 0, 1);
                                normal.RotateAxis(surfaceCut.Cutter.Normal.ProjectedXZ.Angle, Vector3d.YAxis);
                                normal.Rotate(surfaceCut.Cutter.Normal.Angle, surfaceCut.CuttedElement.ProjectedCenterRay.Direction);
                                profile.Points = ToPoints3d(surfaceCut.TransformGlobalPoints.FirstOrDefault());
                                profile.xvector = ToPoints3d(normal);
                                    profile.Refname = plate.Model.Name + "_CUT";
                                    if (profile.Refname.Contains("_C_"))
                                        profile.Refname = profile.Refname.Split("_C_")[0];
                                    profile.Groups = new List<string>();
                                zentezo.HedefOluştur.Add(profile);
                            }
                        }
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
        /// Narrows each double component to decimal. A NaN or infinite component throws
        /// OverflowException.
        /// </summary>
        private Points3d ToPoints3d(Vector3d vector3d)
        {
            return new Points3d()
            {
                XPart = (decimal)vector3d.X,
                YPart = (decimal)vector3d.Y,
                ZPart = (decimal)vector3d.Z,
            };
        }

        /// <summary>
        /// Returns the selected end node, checking Node1 first. With neither end selected, it falls
        /// back to Node2.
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
        /// Maps a section to a short catalogue code. With useframebound, the code comes from the
        /// owning frame's type and profile; otherwise it comes from the section's own fields. An
        /// unmatched type returns an empty string.
        /// </summary>
        public string convertteklasection(SectionDesigner.GeometricSection section,bool useframebound)
        {
            string sectionname = String.Empty;
            if (section == null) return string.Empty;
            if (useframebound)
            {
                var frame = section.Model as Frame;
                if (frame != null)
                {
                    if (frame.ElementFrameType == StructureElements.Frames.ElementFrameType.Pole)
                    {
                        if (frame.NormalType == StructureElements.Frames.NormalType.IPE)
                            return sectionname = "I" + ((int)(frame.Profile as IProfile).Hbi);
                        if (frame.NormalType == StructureElements.Frames.NormalType.I)
                            return sectionname = "hea" + ((int)(frame.Profile as IProfile).Hbi);
                        if (frame.NormalType == StructureElements.Frames.NormalType.BOB)
                            return sectionname = "bob" + ((int)(frame.Profile as IProfile).Hbi);
                        if (frame.NormalType == StructureElements.Frames.NormalType.TBOB)
                            return sectionname = "bb" + ((int)(frame.Profile as IProfile).Hbi);
                        if (frame.NormalType == StructureElements.Frames.NormalType.GBOB)
                            return sectionname = "GB" + ((int)(frame.Profile as IProfile).Hbi);
                        if (frame.NormalType == StructureElements.Frames.NormalType.DIR)
                            return sectionname = "R" + ((int)(frame.Profile as RoundedRectangleProfile).Height);

                    }
                    else
                    {
                        if (frame.NormalType == StructureElements.Frames.NormalType.IPE)
                            return sectionname = "I" + (int)(frame.Profile as IProfile).Hbi;
                        if (frame.NormalType == StructureElements.Frames.NormalType.I)
                            return sectionname = "hea" + (int)(frame.Profile as IProfile).Hbi;
                        if (frame.NormalType == StructureElements.Frames.NormalType.BOB)
                        {
                            IProfile tp = (frame.Profile as IProfile);
                            // Equal flanges give a total depth of web plus twice the flange. For
                            // example, Hbi 300 and Tfi 15 give "BOB-330". Unequal flanges also
                            // append both flange thicknesses. This branch does not return early,
                            // so the later checks still run.
                            if (tp.Tfi == tp.Tfs)
                                sectionname = "BOB-" + (int)(tp.Hbi + tp.Tfi * 2);
                            else
                                sectionname = "BOB-" + (int)(tp.Hbi + tp.Tfs + tp.Tfi) + "-" + (int)(tp.Tfi) + "-" + (int)(tp.Tfs);
                        }
                        if (frame.NormalType == StructureElements.Frames.NormalType.TBOB)
                            return sectionname = "bb" + (int)(frame.Profile as IProfile).Hbi;
                        if (frame.NormalType == StructureElements.Frames.NormalType.GBOB)
                            return sectionname = "GB" + (int)(frame.Profile as IProfile).Hbi;
                        if (frame.NormalType == StructureElements.Frames.NormalType.WF)
                            return sectionname = "W" + ((int)(frame.Profile as IProfile).Hbi).ToString().Substring(0, 2);
                        if (frame.NormalType == StructureElements.Frames.NormalType.TW)
                            return sectionname = "T" + ((int)(frame.Profile as IProfile).Hbi).ToString().Substring(0, 2);
                        if (frame.NormalType == StructureElements.Frames.NormalType.SHS)
                            return sectionname = "SHS" + (int)(frame.Profile as CHSProfile).D;
                        if (frame.NormalType == StructureElements.Frames.NormalType.RHS)
                            return sectionname = "RHS";
                        if (frame.NormalType == StructureElements.Frames.NormalType.DIR)
                            return sectionname = "R" + (int)(frame.Profile as RoundedRectangleProfile).Height;
                        if (frame.NormalType == StructureElements.Frames.NormalType.TeklaProfile)
                            return sectionname = (frame.Profile as IProfile).Name;
                    }
                }
            }
            else
            {
                {
                    if (section.NormalType == NormalType.IPE)
                        return sectionname = "I" + (int)section.h;
                    if (section.NormalType == NormalType.I)
                        return sectionname = "hea" + (int)section.h;
                    if (section.NormalType == NormalType.BOB)
                    {
                        if (section.tfi == section.tfs)
                            sectionname = "BOB-" + (int)(section.h + 2 * section.tfi);
                        else
                        {
                            IProfile tp = section as IProfile;
                            sectionname = "BOB-" + (int)(tp.Hbi + tp.Tfs + tp.Tfi) + "-" + (int)(tp.Tfi) + "-" + (int)(tp.Tfs);
                        }
                    }
                    if (section.NormalType == NormalType.TBOB)
                        return sectionname = "bb" + (int)section.h;
                    if (section.NormalType == NormalType.GBOB)
                        return sectionname = "GB" + (int)section.h;
                    if (section.NormalType == NormalType.WF)
                        return sectionname = "W" + ((int)section.h).ToString().Substring(0, 2);
                    if (section.NormalType == NormalType.TW)
                        return sectionname = "T" + ((int)section.h).ToString().Substring(0, 2);
                    if (section.NormalType == NormalType.SHS)
                        return sectionname = "SHS" + (int)section.D;
                    if (section.NormalType == NormalType.RHS)
                        return sectionname = "RHS";
                    if (section.NormalType == NormalType.DIR)
                        return sectionname = "R" + (int)(section as ProfilV2).Height;
                }
            }
            return sectionname;
        }

        /// <summary>
        /// Replaces bracket, equals, angle-bracket and caret characters with escape tokens. Each
        /// caret becomes two copies of the '(' token, so it cannot be told apart from "(("
        /// afterwards.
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
