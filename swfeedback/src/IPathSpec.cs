using System.Runtime.CompilerServices;

// SwVersion is internal and built once, here; the file preparation program and the add-in use it
// by name.
[assembly: InternalsVisibleTo("AlvaLio")]
[assembly: InternalsVisibleTo("SW3DSearch")]

namespace swfeedback
{
    /// <summary>
    /// A path made of a special folder and a sub path below it; PathSpec holds it.
    /// </summary>
    public interface IPathSpec
    {
        string GetBasePath();
        string GetPath();
        string BasePath { get; set; }
        string SubPath { get; set; }
        string FileSpecType { get; set; }
    }
}
