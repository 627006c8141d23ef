using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Static fields, so every caller in the process reads and changes the same three maps.
/// </summary>
internal class CountStore
{
    /// <summary>
    /// Keys use the default comparer, so "a" and "A" are separate entries.
    /// </summary>
    internal static Dictionary<string, int> Counts = new Dictionary<string, int>();

    internal static Dictionary<string, int> Totals = new Dictionary<string, int>();

    internal static Dictionary<string, int> Tallies = new Dictionary<string, int>();
}
