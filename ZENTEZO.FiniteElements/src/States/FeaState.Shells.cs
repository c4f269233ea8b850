using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.States
{
    public partial class FeaState
    {
        /// <summary>
        /// Whether the state analyses normal or cracked (short or long term) sections.
        /// </summary>
        public LoadStateTipi State { get; set; }

        /// <summary>
        /// How the stresses of a cracked state are checked.
        /// </summary>
        public GerilmeKontrolTipi GerilmeKontrolTipi { get; set; }

        /// <summary>
        /// Stiffness terms of the sections the cracked state starts from.
        /// </summary>
        public List<OriginalState> OriginalStates { get; } = new List<OriginalState>();
    }

    /// <summary>
    /// Kind of analysis state.
    /// </summary>
    public enum LoadStateTipi
    {
        Normal,
        Cracked,
        Cracked_Long_Time
    }

    /// <summary>
    /// Stress check of a cracked state: plain, along an angle, or along the rebar angles.
    /// </summary>
    public enum GerilmeKontrolTipi
    {
        Yalın,
        Aci,
        Donatı_Acilari
    }

    /// <summary>
    /// Stiffness terms of a shell section (m1, m2: the 11 and 22 terms, m3: the 12 term) and its
    /// two principal directions v1, v2.
    /// </summary>
    public class OriginalState
    {
        public double m1;
        public double m2;
        public double m3;
        public Vector2d v1;
        public Vector2d v2;
    }
}
