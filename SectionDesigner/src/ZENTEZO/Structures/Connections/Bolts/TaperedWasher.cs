/*
 * Models a washer whose faces are inclined by Slope, so its thickness varies across its width. The
 * stored value is the edge thickness, exposed both as Thickness and as the read-only
 * EdgeThickness. GetCenterThickness adds the rise over the larger of the two diameters.
 */
using System;
using CoreApi.AutoSaving;
using ZENTEZO.Structures.DataBases;

namespace ZENTEZO.Structures.Connections.Bolts
{
    public class TaperedWasher : WasherBase
    {
        #region private fields
        float innerDiameter;
        float outerDiameter;
        float thickness;
        float slope;
        #endregion

        #region public properties

        public float InnerDiameter
        {
            get
            {
                return innerDiameter;
            }
            set
            {
                innerDiameter = value;
            }
        }

        public float OuterDiameter
        {
            get
            {
                return outerDiameter;
            }
            set
            {
                outerDiameter = value;
            }
        }
        /// <summary>
        /// Returns the same field as Thickness. It has no setter, so the edge thickness is changed
        /// through Thickness.
        /// </summary>
        public float EdgeThickness
        {
            get
            {
                return thickness;
            }
        }

        public override float Thickness
        {
            get
            {
                return thickness;
            }
            set
            {
                thickness = value;
            }
        }

        public float Slope
        {
            get
            {
                return slope;
            }
            set
            {
                slope = value;
            }
        }

        /// <summary>
        /// Slope goes through Global.ConvertToRadian because Math.Tan takes radians. Its tangent is
        /// multiplied by the larger diameter. For example, if the conversion gives 0.1 rad, with
        /// diameters 13 and 24 and thickness 3: 3 + tan(0.1)·24 ≈ 3 + 0.1003·24 ≈ 5.41.
        /// </summary>
        public override float GetCenterThickness()
        {
            return (float)(Thickness + Math.Tan(Global.ConvertToRadian (Slope)) * (innerDiameter > outerDiameter ? innerDiameter : outerDiameter));
        }
        #endregion

        #region constructers

        public TaperedWasher()
        {
        }
        #endregion
    }
}
