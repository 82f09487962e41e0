using System;
using BelmeRo.Lib.CIstek;

namespace Ebys.Lib.CInterface
{
    /// <summary>
    /// Criteria for the document flow charts: the document, and optionally one routing or one
    /// assignment of it (0 means all).
    /// </summary>
    [Serializable]
    public class AkisSemaSorguKriteri
    {
        public ServisIstek Istek { get; set; }

        public long EbysEvrakID { get; set; }

        public long HavaleID { get; set; }

        public long ZimmetID { get; set; }
    }
}
