/*
 * Serializable holder for a connection string and three SQL text values; it has no behavior.
 */
using System;

namespace BireyKurum.Lib.CLib
{
    [Serializable]
    public class ClientBilgisiCL
    {
        public string ConnetionString { get; set; }
        public string sSql { get; set; }
        public string sSql1 { get; set; }
        public string sSql2 { get; set; }
    }
}
