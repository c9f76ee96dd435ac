namespace meltaRo
{
    /// <summary>
    /// One unused file of the project's resource folder, as a row of the resource cleanup grid.
    /// </summary>
    public class ResourceEntry
    {
        public string FileName { get; set; }
        public string ResourceType { get; set; }
        public string ViewFile { get; set; }
        public string DeleteFile { get; set; }
    }
}
