/*
 * Keeps a list of GUID combinations with no duplicates as judged by ValueEquals, and raises
 * CombinationChanged whenever the list grows or is cleared.
 */
namespace Welsario.MultiVox.Base.MultiVox3D {
    using System;
    using System.Collections.Generic;
    using Welsario.Framework;
    
    public sealed class VolumeCalcCombinations {
        private readonly List<Guid[]> combinations = new List<Guid[]>();
        public Guid[][] Combinations {
            get {
                // Copies the outer list into a new array; the inner Guid arrays are the stored
                // instances.
                return combinations.ToArray();
            }
        }

        public event EventHandler CombinationChanged;

        public void AddVolumeCombination(Guid[] segmObjectsCombination) {
            foreach (Guid[] gArray in combinations) {
                // A combination that ValueEquals a stored one is ignored and raises no event.
                if (gArray.ValueEquals(segmObjectsCombination)) {
                    return;
                }
            }

            combinations.Add(segmObjectsCombination);
            if (CombinationChanged != null) {
                CombinationChanged(this, EventArgs.Empty);
            }
        }

        public void ClearVolumeCombinations() {
            // The event is raised even when the list was already empty.
            combinations.Clear();
            if (CombinationChanged != null) {
                CombinationChanged(this, EventArgs.Empty);
            }
        }
    }
}
