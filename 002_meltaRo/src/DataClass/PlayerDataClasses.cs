// GifData and ElementData stand only in the player's files (003_torleRio/src/DataClass/GifData.cs and
// 003_torleRio/src/SourceCode3/torleRio/DataClass/ElementData.cs), which the editor compiles as they are.
// The editor's code names them meltaRo.DataClass.GifData / DataClass.ElementData; and ElementData's
// ElementTypes and GifData's ElementBackModes are the editor's enums.
global using ElementTypes = meltaRo.ElementTypes;
global using ElementBackModes = meltaRo.ElementBackModes;

namespace meltaRo.DataClass
{
    public class GifData : torleRio.DataClass.GifData
    {
    }

    public class ElementData : torleRio.DataClass.ElementData
    {
    }
}
