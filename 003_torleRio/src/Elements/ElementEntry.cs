/*
 * Pairs an element's type and ID with a rank that is only reachable through explicit getter and
 * setter methods.
 */
using torleRio;

namespace torleRio.Elements
{
    internal class ElementEntry
    {
        private int rank;

        public ElementTypes ElementType { get; set; }
        public int ElementID { get; set; }

        public int GetRank()
        {
            return rank;
        }

        public void SetRank(int value)
        {
            rank = value;
        }
    }
}
