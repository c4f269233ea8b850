using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;
using System.Collections.Generic;
using SectionDesigner.GroupSections;
using SectionDesigner.ModelingInfo;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    // represent a group of sections
    public abstract partial class SteelGroupSection : SectionDesigner.GroupSections.SteelGroupSection
    {









        /// <summary>
        /// Starts at 100, so an empty group, or one whose parts are all thicker than 100, reports
        /// 100.
        /// </summary>
        public override float GetMinThicknes()
        {
            
            var thick = 100f;
            for (int i = 0; i < parts.Count; i++)
            {

                thick = Math.Min(thick, parts[i].GeometricSection.GetMinThicknes());
            }


            return thick;

        }
        /// <summary>
        /// Returns a fresh default instance of each of the six group kinds on every call.
        /// </summary>
        public static SteelGroupSection[] GetGroupSections()
        {
            SteelGroupSection[] groupsections = new SteelGroupSection[6] 
            {  new SteelGroupSectionDoubleAngels(), new SteelGroupSectionDoubleAngelsRectangle(), new SteelGroupSectionDoubleAngelsTwoSide(),
                new SectionDoubleChannelWideFlange(),new SectionChannelWideFlange2(),new HaunchSection(new WideFlangeSection().GeometricSection,0,0,0,0)};
            return groupsections;
        }

        /// <summary>
        /// Both are filled by GetMaxThicknes and read by GetAiscCompressionEffectiveArea. They stay
        /// 0 until GetMaxThicknes has run.
        /// </summary>
        private double public_maxthickness;
        private double wd;

        public override BuildUpSectionParameter[] BuildUpSectionParameters
        {
            get
            {
                return base.BuildUpSectionParameters;
            }
        }

        /// <summary>
        /// Properties are computed once. Set AssingSectionProperties to false to force a recompute.
        /// </summary>
        public override void AssingManuelSectionProperty()
        {
            if (AssingSectionProperties == false)
            {
                SectionPropertiesAsSingle();
                AssingSectionProperties = true;
            }
            
        }

        public override CoreApi.Design.SectionClass.AiscSectionClass GetAiscSectionClass(FrameMaterial material)
        {
            // multiplermaterial = sqrt(Eref / E) and s = Fcref / Fc. A material equal to the
            // default gives 1 for both.
            var multiplermaterial = (float)Math.Sqrt((float)FrameAnalyseMaterial.DefaultFrameAnalyseMaterial.E / material.E);
            var s = ((float)FrameAnalyseMaterial.DefaultFrameAnalyseMaterial.Fc) / ((float)material.Fc);
            var maxrate = 100f;

            // build profile
            double Lf1 = 0;
            double Lf2 = 0;
            double Lw1 = 0;
            double Lw2 = 0;
            double lwc = 0;
            double lfc = 0;
            double tw = 0;
            for (int i = 0; i < parts.Count; i++)
            {
                var unsupportedlen = parts[i].GeometricSection.GetFlangeInfo(out var flangeinfo);
                // Parts with a left flange add to the flange sums. Only the first part without one
                // sets the web length, scaled by s, because lwc is no longer zero after that.
                if (flangeinfo.LeftLength > 0)
                {
                    Lf1 += flangeinfo.LeftLength * 2;
                    Lf2 += flangeinfo.LeftLength * 10;
                    Lw1 += flangeinfo.Height;
                    Lw2 += flangeinfo.Height * 10;
                    tw = Math.Max(tw, flangeinfo.WebAbsoluteWidth);

                }
                else if (lwc == 0)
                {
                    // get the web length
                    lwc = parts[i].GeometricSection.GetWebLenght(flangeinfo)*s;
                    lfc = parts[i].GeometricSection.GetFlangeLenght(flangeinfo);
                   

                }

                // The unsupported length counts at most 100 times itself. For example, unsupported
                // 2 and LeftLength 300 add min(200, 300) × 2 = 400.
                Lf1 += Math.Min(unsupportedlen * maxrate, flangeinfo.LeftLength) * 2;
                Lf2 += unsupportedlen;
            }

            // The web length used is the larger of the web and flange lengths.
            lwc = Math.Max(lwc, lfc);

            var b = Lf1;
            var t = Lf2 - b;



            var lw = new LocalBuckleng(lwc, tw, LocalBuckleng.AluminumPlateType.Unstiffened);
            var lf = new LocalBuckleng((float)b, (float)t, LocalBuckleng.AluminumPlateType.WeldPlate);

            var section = new CoreApi.Design.SectionClass.AiscSectionClass(lw, multiplermaterial);
            section.AddPlateType(lf);
            return section;
        }

        /// <summary>
        /// Returns the ratio (b - ante) × minthick / area, scaled by s. It reads
        /// public_maxthickness and wd, so GetMaxThicknes must run first.
        /// </summary>
        public override double GetAiscCompressionEffectiveArea(FrameMaterial material, double Fcr)
        {
            
            var area = 0.0;
            var maxrate = 100f;
            var lwc = 0d;
            var multiplermaterial = (float)Math.Sqrt((float)FrameAnalyseMaterial.DefaultFrameAnalyseMaterial.E / material.E);
            var s= ((float)FrameAnalyseMaterial.DefaultFrameAnalyseMaterial.Fc) / ((float)material.Fc);

            // build profile
            double b = 0;
            bool flange = true;

            double ante = 0;
             b = 0;


            // thinnest thickness of the section
            var den=BuildUpSectionParameters.Take(2).ToArray();
            var savedflags = BuildUpSectionParameters.Select(x => (x.LeftBottom, x.fixInY, x.fixoutY)).ToArray();
            // den.Min throws on an empty sequence, so at least one build-up parameter must exist.
            var minthick= den.Min(x => Math.Min(x.Thickness, x.MinThicknes));

            // get the minimum thickness
            var minp = Parts.MinBy(x => x.GeometricSection.GetMinThicknes());
            var minindex = Parts.FindIndex(x => x == minp);
            var minpmin= Parts.Min(x => x.GeometricSection.GetMinThicknes());

             bool flange1internal = false;

            // check if the flange is internal or external
            if (8 < minpmin && minpmin < 100)
            { 
            flange1internal =false;
            minthick= minpmin;
            }
            else
            {
                flange1internal = true;
                minthick = minpmin;
            }



            // Parts before the thinnest part contribute flange area. The removed width is min(100
            // × minthick, unsupported length).
            for (int i = 0; i < minindex; i++)
            {
                var unsupportedlen = Parts[i].GeometricSection.GetFlangeInfo(out var flangeinfo);
                var mesafe = maxrate * minthick;
                mesafe = Math.Min(mesafe, unsupportedlen);

                var teta=Parts[i].GeometricSection.CalculateIntersectionAngle();

                // The height is projected by the cosine of the intersection angle in degrees, so
                // 60 degrees halves it.
                var lengte = teta != 0 ? flangeinfo.Height * Math.Cos(teta * Math.PI / 180) : flangeinfo.Height;


                // For example, LeftLength 200, mesafe 50 and lengte 10 give an area of 1500.
                var aresa = (flangeinfo.LeftLength - mesafe) * lengte;


                area += aresa;
                var antear = flangeinfo.LeftLength * lengte;

                ante += antear;
                b += Math.Min(unsupportedlen * maxrate,  flangeinfo.LeftLength);
            }


            // FindIndex returns at least 0 here, so holdindex is at least 1.
            // BuildUpSectionParameters[i - 1] below therefore starts at index minindex.
            var holdindex = Math.Max(1, minindex + 1);
           
            for (int i = holdindex; i < parts.Count; i++)
            {
                var unsupportedlen = Parts[i].GeometricSection.GetFlangeInfo(out var flangeinfo);
                // send for web calculation
                var leg = false;
                // At holdindex the leg block is skipped and leg stays false.
                if (i != holdindex)
                {
                    var mesafeleg = maxrate * minthick;
                    mesafeleg = Math.Min(mesafeleg, unsupportedlen);
                    var tetaleg = Parts[i].GeometricSection.CalculateIntersectionAngle();
                    var lengteleg = tetaleg != 0 ? flangeinfo.Height * Math.Cos(tetaleg * Math.PI / 180) : flangeinfo.Height;
                    var areaes = ((flangeinfo.LeftLength - mesafeleg) * lengteleg);
                    area += areaes;
                    var antelar = flangeinfo.LeftLength * lengteleg;
                    ante += antelar;
                    b += Math.Min(unsupportedlen * maxrate,  flangeinfo.LeftLength);
                    leg = true;
                }

                var totalaltleft = Parts[i].GeometricSection.GetAltLeft();

                if (i!=holdindex || leg)
                {
                _=  flange ? (flangeinfo).RightLength+=(totalaltleft.right) : (flangeinfo).RightLength+=(totalaltleft.right);
                _= flange ? (flangeinfo).LeftLength=(totalaltleft.left): (flangeinfo).LeftLength=(totalaltleft.left);
                }


                
                

                flange = false;
                // calculation for the web
                // flag for left and right side of the web
                var loc = unsupportedlen;

                double mesafe;

                if (flangeinfo.WebType== GeometricSection.WebStatus.Inside)
                {


                    // the distance runs from inside to outside
                  mesafe = maxrate*minthick; mesafe = Math.Min(mesafe, flangeinfo.Height); // at the start to calculate area to remove 
                  

                  // maximum mesafe for web whateverf the type
                  // check if there is an actual unsupported length
                    if(loc==0 || leg==false)
                    {
                        // when there is no uunsupported length, we need to take the total height of the section
                        loc = flangeinfo.Height;
                        mesafe = 0;
                    }

                    // mesafe to web then remove it
                    mesafe = mesafe < flangeinfo.Height ? mesafe : 0;

                    var teta = Parts[i].GeometricSection.CalculateIntersectionAngle();
                    var web = public_maxthickness- mesafe;
                    // This scales by the cosine of the angle, e.g. 60 degrees gives × 0.5.
                    if (teta!=0)
                        web*=Math.Cos(teta * Math.PI / 180);

                    lwc += web;

                    // calculate the area to be removed and ratio
                    area +=((mesafe) * loc);

                    // when we assume a rounded shape
                    var antearea =flangeinfo.Height*loc;
                    ante += antearea;
                }
                else
                {
                    // when there is no uunsupported length, we need to take the total height of the section
                    var loc22 = flangeinfo.Height;
                    mesafe = maxrate * minthick;
                    mesafe = Math.Min(mesafe, flangeinfo.Height); // at the start to calculate area to remove 
                    mesafe = mesafe < flangeinfo.Height ? mesafe : 0;

                    var teta = Parts[i].GeometricSection.CalculateIntersectionAngle();
                    var web = public_maxthickness - mesafe* (teta == 0?1: Math.Cos(teta * Math.PI / 180));

                    if (teta != 0)
                        web *= Math.Cos(teta * Math.PI / 180);
                    
                    lwc += web;
                   area += (mesafe) * loc22;

                   
                   
                   var antearea =flangeinfo.Height*loc22;

                   ante += antearea;

                }



                // Control withing the web score to larger web0s
                var blockoutsidesp=BuildUpSectionParameters[i-1].LeftBottom;
                var blockinsidesp = BuildUpSectionParameters[i-1].fixInY;

                if (blockoutsidesp == false)
                {

                    if (Parts[i].GeometricSection.WebType == GeometricSection.WebStatus.Outside)
                    {
                       

                        if (blockinsidesp==true)
                        {
                        lwc -= (maxrate * minthick - mesafe)* ( 1);
                        area -= (maxrate * minthick - mesafe) * loc;

                        }
                        blockoutsidesp = true;
                        BuildUpSectionParameters[i-1].LeftBottom = true;
                        BuildUpSectionParameters[i-1].fixoutY = true;
                        
                    }
                    else
                    {
                      // the distance runs from inside to outside

                        var teta = Parts[i].GeometricSection.CalculateIntersectionAngle();
                        var loc2 =  wd;

                        if (teta != 0)
                            loc2 *= Math.Cos(teta * Math.PI / 180);

                        if (blockinsidesp == true)
                        {
                        lwc -= (maxrate * minthick - mesafe) * (1);
                        area -= (maxrate * minthick - mesafe) * loc;
                        }

                        lwc -= loc2;
                        area -= loc2 * mesafe;

                        blockinsidesp = true;
                        BuildUpSectionParameters[i-1].LeftBottom = true;
                        BuildUpSectionParameters[i-1].fixInY = true;

                    }

                }
            }



            // build profile

             // calculate the slenderness ratio
            var lambdaf = (b - ante) / 26 / minthick;
            var kd = (1.47 - 0.723 * lambdaf);
            var E = (float)FrameAnalyseMaterial.DefaultFrameAnalyseMaterial.E;
            var lf = 0.703 * material.E * Math.Pow(kd / lambdaf, 2);
           
            // For example, lwc 400 and minthick 10 become 4.
            lwc = lwc / 10 / minthick;
            
            var kw = (7f - 1.25f / lwc);
            var lw = 0.703 * E * Math.Pow(kw / lwc,2);


            var lwf = Fcr<(lw+lf) ?1:(lw+lf) / Fcr;




            for (int k = 0; k < savedflags.Length; k++)
            {
                BuildUpSectionParameters[k].LeftBottom = savedflags[k].Item1;
                BuildUpSectionParameters[k].fixInY = savedflags[k].Item2;
                BuildUpSectionParameters[k].fixoutY = savedflags[k].Item3;
            }

            var value = (b - ante) * minthick;

            var rate = value / area;

             // When area is 0 the ratio is NaN or infinite, and it is replaced by 1.
             if (double.IsNaN(rate) || double.IsInfinity(rate))
                 rate = 1;


            // The result is scaled by the strength ratio s, which is 1 for the default material.
            var ef = rate * s;

            return ef;

        }

        public override float GetMaxThicknes()
        {
            var thick = 0f;
            public_maxthickness = 0;
            for (int i = 0; i < parts.Count; i++)
            {
                thick = Math.Max(thick, parts[i].GeometricSection.MaxThicknes());
                // public_maxthickness and wd keep the values from the last part only. Only thick
                // is a maximum over all parts.
                public_maxthickness = parts[i].GeometricSection.GeneralWebHeight;
                wd = parts[i].GeometricSection.GetFlangeInfo(out var leg);
            }


            return thick;
        }





        /// <summary>
        /// The sections the group is made of (the ones its editor chooses), set by CreateParts.
        /// </summary>
        public GeometricSection[] Sections { get; set; }

        /// <summary>
        /// The gusset plate between the parts (mm).
        /// </summary>
        public float GussetPlateThickness { get; set; }

        /// <summary>
        /// The parts are laid out again from the group's sections and sizes, then the group's
        /// outline and values are worked out from them.
        /// </summary>
        public override void UpdateSection()
        {
            CreateParts();
            LayParts();
            base.UpdateSection();
        }

        /// <summary>
        /// A part made by CreatePart and placed by no base line stands on the part before it,
        /// their middles in line, or hangs under it when its build-up parameter says LeftBottom;
        /// with Non_Translation the parts keep the places AddPart gave them.
        /// </summary>
        private void LayParts()
        {
            if (Attributes == GroupSectionAttributes.Non_Translation) return;
            for (int i = 1; i < parts.Count; i++)
            {
                if (parts[i].Name == null || parts[i].BaseLine != null) continue;
                var b = parts[i - 1].GetSectionGraphicsData(SectionPolygonPointsType.LowQuality).GetBound();
                parts[i].Translate = default;
                var own = parts[i].GetSectionGraphicsData(SectionPolygonPointsType.LowQuality).GetBound();
                var under = parts[i].BuildUpParameter.LeftBottom;
                parts[i].Translate = new Vector2d((b.Xmin + b.Xmax - own.Xmin - own.Xmax) / 2, under ? b.Ymin - own.Ymax : b.Ymax - own.Ymin);
            }
        }

        /// <summary>
        /// A part of the section, named; its thicknesses go to its build-up parameter.
        /// </summary>
        protected GroupSectionPart CreatePart(string name, GeometricSection section)
        {
            var part = new GroupSectionPart(section) { Name = name };
            part.BuildUpParameter.Thickness = section.GetMaxThicknes();
            part.BuildUpParameter.MinThicknes = section.GetMinThicknes();
            return part;
        }

        /// <summary>
        /// The same, for the callers that pass a count beside the section (HaunchSection's 4),
        /// which no part of the layout reads.
        /// </summary>
        protected GroupSectionPart CreatePart(string name, GeometricSection section, int count) => CreatePart(name, section);

        /// <summary>
        /// The group's outline and values follow its parts as they stand now.
        /// </summary>
        protected void ChangeBaseSection()
        {
            LayParts();
            base.UpdateSection();
        }

        protected BuildUpSectionParameter GetBuildUpParameter(GroupSectionPart part) => part.BuildUpParameter;

        /// <summary>
        /// Null: the parts are laid by their build-up parameters (LayParts).
        /// </summary>
        public new GroupSectionAttributes? Attributes { get; set; }

        /// <summary>
        /// AddPart lays the mirror image of each section it adds beside it as well.
        /// </summary>
        public bool bReplication { get; set; }

        private Dictionary<string, GeometricSection> namedsections = new Dictionary<string, GeometricSection>();

        /// <summary>
        /// The section the group holds under the name (null when none).
        /// </summary>
        public GeometricSection GetGroupSectionPart(string name) => namedsections.TryGetValue(name, out var section) ? section : null;

        public void SetGroupSectionPart(GeometricSection section, string name) => namedsections[name] = section;

        /// <summary>
        /// Adds the section as a part at its own place (a channel over the web standing on the
        /// group's line, a normal one hanging under it); with bReplication its mirror image
        /// joins it at its far (right) side, as two channels toe to toe.
        /// </summary>
        protected void AddPart(GeometricSection section)
        {
            var position = (section as ChannelSection)?.ModelingInformation.PositionType;
            var part = new GroupSectionPart(section) { DockY = position == TSectionPositionType.OverWeb ? PartsDockY.Bottom : position == TSectionPositionType.Normal ? PartsDockY.Top : PartsDockY.Center };
            parts.Add(part);
            if (bReplication)
                parts.Add(new GroupSectionPart(section) { FlipY = true, DockX = PartsDockX.Left, DockY = part.DockY, TranslateX = part.GetSectionGraphicsData(SectionPolygonPointsType.LowQuality).GetBound().Xmax });
        }

        /// <summary>
        /// A number the group's name takes when it has no other (GroupSectionDoubleChannelWelded).
        /// </summary>
        protected readonly int randomid = new Random().Next(1000, 10000);

        /// <summary>
        /// A copy holds its named sections apart from the group's.
        /// </summary>
        public override SectionDesigner.AnalysisSection CreateCopy()
        {
            var copy = (SteelGroupSection)base.CreateCopy();
            copy.namedsections = new Dictionary<string, GeometricSection>(namedsections);
            return copy;
        }


        /// <summary>
        /// The base line is created here, before derived constructors set their fields and call
        /// CreateParts.
        /// </summary>
        protected SteelGroupSection():base()
        {
            // creat baseline always
            CreateBaseLine();
        }

        /// <summary>
        /// One frame per part, in Parts order. Each frame runs along the main frame, moved to its
        /// part's place in the group, with the part's section and the main frame's material.
        /// </summary>
        public static Frame[] CreateFramesFromGroupSection(SteelGroupSection groupsection,Frame mainframe)
        {
            
            var frames=new Frame[groupsection.Parts.Length];
            for (int i = 0; i < groupsection.Parts.Length; i++)
            {
                var frame = CreateFrameFromPart(groupsection, groupsection.Parts[i],mainframe);
                frames[i]=frame;
            }
            return frames;
        }

        public static Frame CreateFrameFromPart(SteelGroupSection groupsection,SectionDesigner.GroupSections.GroupSectionPart part,Frame mainframe)
        {
            var sect = part.CreateAnalysisSection("");
            sect.RefY = sect.RefY + part.TranslateX;
            sect.RefZ = sect.RefZ + part.TranslateY;
            var newframe = CreatePartFrame(groupsection, sect, mainframe);
            newframe.AnalysisSection = sect;


            newframe.Material = mainframe.Material;
            newframe.GussetPlate = mainframe.GussetPlate;
            return newframe;

        }

        public static Frame[] CreateFramesFromGroupSection_originalsection(SteelGroupSection groupsection, Frame mainframe)
        {
            var frames = new Frame[groupsection.Parts.Length];
            for (int i = 0; i < groupsection.Parts.Length; i++)
            {
                var frame = CreateFrameFromPart_OriginalSection(groupsection, groupsection.Parts[i], mainframe);
                frames[i] = frame;
            }
            return frames;
        }

        /// <summary>
        /// The analysis section is built with the part angle set to 0, and the angle is restored
        /// afterwards.
        /// </summary>
        public static Frame CreateFrameFromPart_OriginalSection(SteelGroupSection groupsection, SectionDesigner.GroupSections.GroupSectionPart part, Frame mainframe)
        {
            var OriginalAngle = part.Angle;
            part.Angle = 0;
            var sect = part.CreateAnalysisSection("");
            part.Angle = OriginalAngle;
            // The reference point is moved by the base line start. For example, RefY 50 and start
            // X 120 give 170.
            sect.RefY = sect.RefY + part.BaseLine.Start.X;
            sect.RefZ = sect.RefZ+part.BaseLine.Start.Y;
            var newframe = CreatePartFrame(groupsection, sect, mainframe);
            newframe.AnalysisSection = sect;
            newframe.Material = mainframe.Material;
            newframe.GussetPlate = mainframe.GussetPlate;
            return newframe;

        }

        /// <summary>
        /// A frame along the main frame, moved along its local y and z from its axis (the middle
        /// of the group's outline) to the part's middle (the section's RefY, RefZ in the group).
        /// </summary>
        private static Frame CreatePartFrame(SteelGroupSection groupsection, GeneralShapeSection sect, Frame mainframe)
        {
            var b = groupsection.getinnershapedatanotcentered(SectionPolygonPointsType.LowQuality).GetBound();
            var ofset = mainframe.DirectionY * (sect.RefY - (b.Xmin + b.Xmax) / 2) + mainframe.DirectionZ * (sect.RefZ - (b.Ymin + b.Ymax) / 2);
            return new Frame(mainframe.StartPoint + ofset, mainframe.EndPoint + ofset);
        }

        /// <summary>
        /// These settings are passed to DetailBuildUp_v2 in CreateDetails.
        /// </summary>
        public BuildUpSectionParameter DetailSetting { get; set; } = new BuildUpSectionParameter();

        public virtual DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            var detail = new DetailBuildUp_v2(mainframe, frames, DetailSetting);
            return new DetailBase[1] { detail };
        }

        /// <summary>
        /// The channel's mirror image about its vertical middle: its toes to the other side.
        /// </summary>
        protected GeometricSection ChannelChangeSide(GeometricSection channel)
        {
            var data = channel.GetSectionShapeData(SectionPolygonPointsType.HighQuality).CreateCopy();
            data.FlipCenterY();
            return GroupSectionTurns.Shaped(data, channel.SectionName);
        }

        /// <summary>
        /// A part of the section laid from the given one, which the group holds under the part's
        /// name.
        /// </summary>
        protected GroupSectionPart CreatePart(string name, GeometricSection section, GeometricSection from)
        {
            SetGroupSectionPart(from, name);
            return CreatePart(name, section);
        }

        /// <summary>
        /// Whether the group's values stand worked out (AssingManuelSectionProperty).
        /// </summary>
        public bool AssingSectionProperties { get; set; }

        /// <summary>
        /// The group's values worked out as of one section: its parts' outlines as they lie.
        /// </summary>
        protected void SectionPropertiesAsSingle() => ChangeBaseSection();

        /// <summary>
        /// Whether the group's values stand worked out, as the welded double channel names it.
        /// </summary>
        protected bool isassignedsectionproperty => AssingSectionProperties;
    }





}
