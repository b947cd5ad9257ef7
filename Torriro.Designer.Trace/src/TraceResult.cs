// How a trace session ended, as the usage log (TraceLogDetails) reports it.
namespace Torriro.Designer.Trace
{
    internal enum TraceResult
    {
        NotSaved,
        Saved,
        Cut
    }
}
