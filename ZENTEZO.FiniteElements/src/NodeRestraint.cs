/*
 * Describes how a node is held: six flags for the three translations and three rotations, plus an
 * optional spring restraint. New flags default to true, so a node starts fully fixed unless it is
 * built from flags or changed later. The flags convert to and from six-entry bool arrays in Dx,
 * Dy, Dz, Rx, Ry, Rz order. Two merge methods combine another restraint's flags with this one's.
 */
using System;
using System.Runtime.Remoting.Messaging;

namespace ZENTEZO.FiniteElements
{
    public partial class NodeRestraint : CoreApi.AutoSaving.AutoSavable
    {





        /// <summary>
        /// yay mesna Ux,Uy Uz restrainleei yapan constructor
        /// </summary>
        /// <param name="speedrestraint"></param>
        public NodeRestraint(SpeedRestraint speedrestraint)
        {
            // Only the spring restraint is stored; all six flags keep their default of true.
            this.speedRestraint = speedrestraint;
        }

        public NodeRestraint(bool ux, bool uy, bool uz, bool rx, bool ry, bool rz)
        {
            this.Dx = ux;
            this.Dy = uy;
            this.Dz = uz;
            this.Rx = rx;
            this.Ry = ry;
            this.Rz = rz;
        }

        public NodeRestraint(bool[] array)
        {
            // Needs at least six entries, read in the same order ToBoolArray writes; any extra
            // entries are ignored.
            this.Dx = array[0];
            this.Dy = array[1];
            this.Dz = array[2];
            this.Rx = array[3];
            this.Ry = array[4];
            this.Rz = array[5];
        }


        public bool[] ToBoolArray()
        {
            return new[]
            {
                 this.Dx,
                 this.Dy,
                 this.Dz,
                 this.Rx,
                 this.Ry,
                 this.Rz
            };
            
            
            
        }
        /// <summary>
        /// Each flag is negated, so in this array true means the direction is free.
        /// </summary>
        public bool[] ToBoolArray2()
        {
            return new[]
            {
                 !this.Dx,
                 !this.Dy,
                 !this.Dz,
                 !this.Rx,
                 !this.Ry,
                 !this.Rz
            };
            
            
            
        }


        #region props







        /// <summary>
        /// Works per direction: a flag that is true here becomes false, and a false one takes
        /// target's value. For example, this Dx=true with target Dx=true gives false; this Dx=false
        /// with target Dx=true gives true.
        /// </summary>
        public void CopyValuesOnlyFixed(NodeRestraint target)
        {
            Dx = this.Dx == false ? target.Dx : false;
            Dy = this.Dy == false ? target.Dy : false;
            Dz = this.Dz == false ? target.Dz : false;
            Rx = this.Rx == false ? target.Rx : false;
            Ry = this.Ry == false ? target.Ry : false;
            Rz = this.Rz == false ? target.Rz : false;
        }
        /// <summary>
        /// Mirror of CopyValuesOnlyFixed: a false flag becomes true, and a true one takes other's
        /// value. For example, this Rz=false gives true whatever other holds.
        /// </summary>
        public void CopyValuesOnlyFree(NodeRestraint other)
        {
            Dx = this.Dx == true ? other.Dx : true;
            Dy = this.Dy == true ? other.Dy : true;
            Dz = this.Dz == true ? other.Dz : true;
            Rx = this.Rx == true ? other.Rx : true;
            Ry = this.Ry == true ? other.Ry : true;
            Rz = this.Rz == true ? other.Rz : true;
        }
        /// <summary>
        /// Every backing field starts true, so each direction is restrained by default.
        /// </summary>
        bool _ux = true;

        ///<summary>
        /// Önemli.
        ///true ise kısıtlıdır. definedeki tersi var
        /// </summary>
        public bool Dx { get { return _ux; } set { _ux = value; } }
        bool _uy = true;
        ///<summary>
        /// Önemli.
        ///true ise kısıtlıdır. definedeki tersi var
        /// </summary>
        public bool Dy { get { return _uy; } set { _uy = value; } }
        bool _uz = true;
        ///<summary>
        /// Önemli.
        ///true ise kısıtlıdır. definedeki tersi var
        /// </summary>
        public bool Dz { get { return _uz; } set { _uz = value; } }
        bool _rx = true;
        ///<summary>
        /// Önemli.
        ///true ise kısıtlıdır. definedeki tersi var
        /// </summary>
        public bool Rx { get { return _rx; } set { _rx = value; } }
        bool _ry = true;
        ///<summary>
        /// Önemli.
        ///true ise kısıtlıdır. definedeki tersi var
        /// </summary>
        public bool Ry { get { return _ry; } set { _ry = value; } }
        bool _rz = true;
        ///<summary>
        /// Önemli.
        ///true ise kısıtlıdır. definedeki tersi var
        /// </summary>
        public bool Rz { get { return _rz; } set { _rz = value; } }
        /// <summary>
        /// True only when no direction is restrained. IsFullRestraint is the opposite extreme, and
        /// both are false for a mixed set.
        /// </summary>
        public bool IsFree
        {
            get
            {
                return (!this.Dx && !this.Dy && !this.Dz && !this.Rx && !this.Ry && !this.Rz);
            }
        }

        public bool IsFullRestraint
        {
            get { return Dx && Dy && Dz && Rx && Ry && Rz; }
        }

        #endregion

        #region diğerleri
       


        public NodeRestraint CreateCopy()
        {
            // The copy gets the same SpeedRestraint reference and default flags, so all six
            // directions come out restrained whatever this instance's flags are.
            var newrestraint = new NodeRestraint(this.speedRestraint);

            return newrestraint;
        }

        public SpeedRestraint SpeedRestraint
        {
            get { return speedRestraint; }
            set { speedRestraint = value; }
        }


        #endregion







        /// <summary>
        /// Equality depends only on the spring restraints, not on the six flags; a null speedRestraint
        /// here throws.
        /// </summary>
        public bool IsRestarintEqual(NodeRestraint res)
        {
            if (res == null)
                return false;
            if (this.speedRestraint.Equals(res.speedRestraint))
                return true;

            return false;
        }
    }
}
