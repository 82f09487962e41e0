/*
 * A serializable set of filter values whose constructor sets every long to 0 and both strings to
 * empty, so no member of a new instance is null.
 */
using System;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class BorcOkuType
    {
        public long SicilKodu { get; set; }
        public long BslBeyanSira { get; set; }
        public long BtsBeyanSira { get; set; }
        public long BslVadeYili { get; set; }
        public long BtsVadeYili { get; set; }
        public long BslTaksitNo { get; set; }
        public long BtsTaksitNo { get; set; }
        public string BolumTipleri { get; set; }
        public string BeyanTipleri { get; set; }

        public BorcOkuType()
        {
            SicilKodu = 0;
            BslBeyanSira = 0;
            BtsBeyanSira = 0;
            BslVadeYili = 0;
            BtsVadeYili = 0;
            BslTaksitNo = 0;
            BtsTaksitNo = 0;
            // BolumTipleri and BeyanTipleri are plain strings; any list format inside them is left
            // to the code that reads this type.
            BolumTipleri = "";
            BeyanTipleri = "";
        }
    }
}
