/*
 * Groups compile-time string constants for table and column names; code that uses them gets the
 * value copied in at build time, so changing one needs that code rebuilt.
 */
namespace GenThk.WS.CVt
{
    /// <summary>
    /// Table and column names that the table definitions of this part share; each value is its own name.
    /// </summary>
    public static class VtMetn
    {
        /// <summary>
        /// Members are kept in alphabetical order; this makes a duplicate value easy to spot, since
        /// the compiler rejects only duplicate identifiers, not duplicate values.
        /// </summary>
        public const string ADRES = "ADRES";
        public const string BIRIMFIYATI = "BIRIMFIYATI";
        public const string BOY = "BOY";
        public const string BVKBEYAN = "BVKBEYAN";
        public const string BVKBEYANDETAYISGALIYE = "BVKBEYANDETAYISGALIYE";
        public const string BVKBEYANDETAYKABAHATLER = "BVKBEYANDETAYKABAHATLER";
        public const string BVKBEYANDETAYKOYGARAJI = "BVKBEYANDETAYKOYGARAJI";
        public const string BVKBEYANDETAYMASA = "BVKBEYANDETAYMASA";
        public const string BVKBEYANID = "BVKBEYANID";
        public const string CALISMASEKLI = "CALISMASEKLI";
        public const string DEFTERSAYFANO = "DEFTERSAYFANO";
        public const string DELILLER = "DELILLER";
        public const string DONEM = "DONEM";
        public const string DOSYANO = "DOSYANO";
        public const string EN = "EN";
        public const string ENCUMENNO = "ENCUMENNO";
        public const string ENCUMENTARIHI = "ENCUMENTARIHI";
        /// <summary>
        /// ID and SERVISKULLANICI together name the key that the foreign keys in this document
        /// point at; those definitions write the names as literals, so changing these constants
        /// does not reach them.
        /// </summary>
        public const string ID = "ID";
        public const string ISGALALANI = "ISGALALANI";
        public const string KABAHATSAATDAKIKA = "KABAHATSAATDAKIKA";
        public const string KABAHATTARIHI = "KABAHATTARIHI";
        public const string KOYADI = "KOYADI";
        public const string MATRAH = "MATRAH";
        public const string METRE = "METRE";
        /// <summary>
        /// PLAKA1, PLAKA2 and PLAKA3 are three separate names, each its own column.
        /// </summary>
        public const string PLAKA1 = "PLAKA1";
        public const string PLAKA2 = "PLAKA2";
        public const string PLAKA3 = "PLAKA3";
        public const string SAYISI = "SAYISI";
        public const string SBTFIYATGRUBU = "SBTFIYATGRUBU";
        public const string SBTFIYATGRUBUID = "SBTFIYATGRUBUID";
        public const string SBTKABAHATLERMADDESI = "SBTKABAHATLERMADDESI";
        public const string SBTKABAHATLERMADDESIID = "SBTKABAHATLERMADDESIID";
        public const string SERVISKULLANICI = "SERVISKULLANICI";
        public const string TAKSITSAYISI = "TAKSITSAYISI";
        public const string TUTANAKNO = "TUTANAKNO";
        public const string TUTANAKTARIHI = "TUTANAKTARIHI";
        public const string YIL = "YIL";
    }
}
