using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.FrameArray;

namespace ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses
{
    /// <summary>
    /// truss chord
    /// </summary>
    public class
        TrussChord
    {

        /// <summary>
        /// Empty until ChordPoints is set or points are added.
        /// </summary>
        internal List<TrusChordPoint> chordpoints = new List<TrusChordPoint>();



        /// <summary>
        /// chord noktaları
        /// </summary>
        public TrusChordPoint[] ChordPoints
        {
            get
            {
                // Returns a new array, so changes to it do not alter the chord, but the point
                // objects are shared.
                return chordpoints.ToArray();
            }
            set
            {
                // Copies the references into a new list; a null value throws.
                chordpoints = new List<TrusChordPoint>();
                for (int i = 0; i < value.Length; i++)
                {
                    chordpoints.Add(value[i]);
                }
            }
        }
        /// <summary>
        /// noktaekle
        /// </summary>
        /// <param name="p"></param>
        public void AddPoint(TrusChordPoint p)
        {
            chordpoints.Add(p);
        }

        /// <summary>
        /// noktaları sil
        /// </summary>
        public void ClearPoints()
        {
            chordpoints.Clear();
        }

        /// <summary>
        /// chord create
        /// </summary>
        /// <param name="truss"></param>
        /// <returns></returns>
        public Chord CreateChord(Truss truss)
        {
            Chord chord = new Chord();
            return chord;
        }

        /// <summary>
        /// createcopy
        /// </summary>
        /// <returns></returns>
        public TrussChord CreateCopy()
        {
            // The copy has its own list but shares the TrusChordPoint objects, so editing a
            // point's values shows in both chords.
            TrussChord chord = new TrussChord();
            chord.ChordPoints = ChordPoints;
            return chord;
        }
    }
}
