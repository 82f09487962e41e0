using System;

namespace BelmeRo.Lib.CLisans
{
    /// <summary>
    /// Holds the single plate 79 entry. The Belediyeler filter value is 79.
    /// </summary>
    internal static partial class Ls79Evlavia
    {
    }
}
