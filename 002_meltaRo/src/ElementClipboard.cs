namespace meltaRo
{
    /// <summary>
    /// The editor's element clipboard: the page (ElementKey), type and id of the element that Copy took; ElementKey is
    /// -1 while nothing has been copied.
    /// </summary>
    public class ElementClipboard
    {
        public int ElementKey { get; private set; }

        public ElementTypes ElementType { get; set; }

        public int ElementId { get; set; }

        public void SetElementKey(int elementKey)
        {
            ElementKey = elementKey;
        }

        public int GetElementKey()
        {
            return ElementKey;
        }
    }
}
