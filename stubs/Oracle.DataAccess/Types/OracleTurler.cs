// Part of the Oracle.DataAccess stand-in (see OracleConnection.cs): how values of Oracle's
// types come back from MariaDB.
namespace Oracle.DataAccess.Types
{
    internal static class OracleTurler
    {
        /// <summary>A decimal without trailing zeros, as Oracle's NUMBER gives it (5, not 5.000).</summary>
        internal static decimal Sade(decimal d)
        {
            return d / 1.000000000000000000000000000000000m;
        }
    }
}
