/*
 * Holds an element type, an element ID and a position as plain mutable values, with no validation
 * or behaviour of its own.
 */
using torleRio;

namespace torleRio {
    internal class ledControl {

        #region Data

        private ElementTypes _elementType;

        public ElementTypes ElementType {
            get { return _elementType; }
            set { _elementType = value; }
        }

        private int _elementID;

        public int ElementID {
            get { return _elementID; }
            set { _elementID = value; }
        }

        /// <summary>
        /// Position is read and written through methods rather than a property; it accepts any int
        /// and stays zero until set.
        /// </summary>
        private int _position;

        public int GetPosition() {
            return _position;
        }

        public void SetPosition(int position) {
            _position = position;
        }

        #endregion Data
    }
}
