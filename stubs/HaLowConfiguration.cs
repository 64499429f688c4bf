// Stand-in for the maker's Brimeto.Ssi.Interfaces assembly: only what src/, its tests and its example use of it.

namespace Brimeto.Ssi.Interfaces.HaLowConfiguration
{
    /// <summary>The HaLow channels.</summary>
    public enum Channel
    {
        Channel101,
        Channel102,
        Channel103,
        Channel104,
        Channel105,
        Channel106,
        Channel107,
        Channel108,
        Channel109,
        Channel110,
        Channel111,
        Channel112,
        Channel113,
        Channel114,
        Channel115,
        Channel201,
        Channel202,
        Channel203,
        Channel204,
        Channel205,
        Channel206,
        Channel207,
        Channel208
    }
}
