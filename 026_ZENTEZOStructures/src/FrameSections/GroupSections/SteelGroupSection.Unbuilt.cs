using CoreApi.Design.SectionClass;
using SectionDesigner;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

// Members of SteelGroupSection that nothing calls, written against an API no part holds:
// GetGroupSections makes SectionDoubleChannelWideFlange and SectionChannelWideFlange2 (left out);
// the AISC values read each part's flange and web infos (GetFlangeInfo, GetWebLenght,
// GetAltLeft, CalculateIntersectionAngle, WebStatus) and a default analysis material's Fc, which
// no section holds. Left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from
// SteelGroupSection.cs.
namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public abstract partial class SteelGroupSection
    {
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


            // FindIndex returns at least 0 here, so holdindex is always 1.
            // BuildUpSectionParameters[i - 1] below therefore starts at index 0.
            var holdindex = Math.Min(1, minindex + 1);
           
            for (int i = holdindex; i < Parts.Count; i++)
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
                    // This scales by the angle in radians, e.g. 30 degrees gives × 0.524.
                    if (teta!=0)
                        web*=teta * Math.PI / 180;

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
                        web *= teta * Math.PI / 180;
                    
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
                            loc2 *= teta * Math.PI / 180;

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

    }
}
