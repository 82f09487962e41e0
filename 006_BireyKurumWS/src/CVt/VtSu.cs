using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace BireyKurum.WS.CVt
{
    /// <summary>
    /// The objects of the water module, which this program does not hold, that 006's subscriber
    /// jobs (SuAbonBorcSV, SuAboneListesiSV) and its debt reads use, in their plainest form: only
    /// the columns and arguments that 006's code reads. A subscriber (SUABONETANITIMI) has
    /// movements of its register entry, tariff and meter, the last of each (highest ID) being the
    /// one in force; a meter reading (SUENDEX) belongs to a register movement, and a water accrual
    /// line (declaration type 21) points at its reading by SUENDEXID.
    /// </summary>
    public static class VtSu
    {
        // Columns ending in TARIHI are dates, names, meter numbers and notes text, the rest numbers.
        static VtObje Tablo(string ad, params string[] kolonlar)
        {
            VtTable tablo = new VtTable { ObjeAd = ad };
            foreach (string k in kolonlar)
                tablo.Kolonlar.Add(k.EndsWith("TARIHI") ? new VtKolonDate { ColumnName = k }
                    : k.EndsWith("ADI") || k.EndsWith("NOSU") || k == "ACIKLAMA" ? new VtKolonVarChar2 { ColumnName = k, Size = 100 }
                    : new VtKolonNumber { ColumnName = k, Precision = 18 });
            return tablo;
        }

        // The highest `kolon` of the rows of `tablo` whose `anahtar` is the argument; null when none.
        static VtObje Fonksiyon(string ad, string kolon, string tablo, string anahtar)
        {
            return new VtFunction
            {
                ObjeAd = ad,
                Sql = "CREATE OR REPLACE FUNCTION " + ad + " (pId NUMBER) RETURN NUMBER AS nSonuc NUMBER; BEGIN SELECT MAX(" + kolon
                    + ") INTO nSonuc FROM " + tablo + " WHERE " + anahtar + " = pId; RETURN nSonuc; END;"
            };
        }

        public static List<VtObje> Tablolar => new List<VtObje>
        {
            Tablo("SUDEFTERTANITIMI", "KODU"),
            Tablo("SUTARIFETANITIMI", "ADI"),
            Tablo("SUABONETANITIMI", "ABONEKODU", "SBTBOLGEID", "SUDEFTERTANITIMIID", "DEFTERSAYFA", "DEFTERSIRA", "DEFTERSIRAEK", "NUMBAGIMSIZBOLUMID"),
            Tablo("SUABONESICILHAREKET", "SUABONETANITIMIID", "BVKSICILID", "BEYANSIRA", "ACIKLAMA"),
            Tablo("SUABONETARIFEHAREKET", "SUABONETANITIMIID", "SUTARIFETANITIMIID"),
            Tablo("SUABONESAYACHAREKETBASLIK", "SUABONETANITIMIID"),
            Tablo("SUABONESAYACHAREKETDETAY", "SUABONESAYACHAREKETBASLIKID", "SAYACNOSU", "SAYACMARKASIADI", "SAYACMODELADI", "SAYACDAMGATARIHI"),
            Tablo("SUENDEX", "SUABONESICILHAREKETID", "ILKENDEX", "SONENDEX", "SARFIYAT", "OKUMATARIHI"),
        };

        // FN_SUBEYANABONENO gives the subscriber code of a declaration's DETAYKOD (the subscriber's ID).
        public static List<VtObje> Fonksiyonlar => new List<VtObje>
        {
            Fonksiyon("FN_SUBEYANABONENO", "ABONEKODU", "SUABONETANITIMI", "ID"),
            Fonksiyon("FN_SUABONESICILSONHAREKETID", "ID", "SUABONESICILHAREKET", "SUABONETANITIMIID"),
            Fonksiyon("FN_SUABONETARIFESONHAREKETID", "ID", "SUABONETARIFEHAREKET", "SUABONETANITIMIID"),
            Fonksiyon("FN_SUABONESAYACSONHAREKETBASID", "ID", "SUABONESAYACHAREKETBASLIK", "SUABONETANITIMIID"),
            Fonksiyon("FN_SUABONESAYACSONHAREKETID", "ID", "SUABONESAYACHAREKETDETAY", "SUABONESAYACHAREKETBASLIKID"),
        };

        // A subscriber with its register entry and meter in force; the open water debts (accrual
        // lines with a meter reading) with their subscriber and register codes.
        public static List<VtObje> Viewler => new List<VtObje>
        {
            new VtView { ObjeAd = "V_SUABONEDETAY", Sql = @"CREATE OR REPLACE VIEW V_SUABONEDETAY AS
                SELECT AB.ID AS ABONEID, AB.ABONEKODU, AB.SBTBOLGEID, AB.NUMBAGIMSIZBOLUMID AS BAGIMSIZBOLUMID, S.ID AS SICILID, S.KODU AS SICILKODU,
                       D.SAYACNOSU, D.SAYACMARKASIADI, D.SAYACMODELADI, D.SAYACDAMGATARIHI
                  FROM SUABONETANITIMI AB
                  LEFT JOIN SUABONESICILHAREKET AH ON AH.ID = FN_SUABONESICILSONHAREKETID(AB.ID)
                  LEFT JOIN BVKSICIL S ON S.ID = AH.BVKSICILID
                  LEFT JOIN SUABONESAYACHAREKETDETAY D ON D.ID = FN_SUABONESAYACSONHAREKETID(FN_SUABONESAYACSONHAREKETBASID(AB.ID))" },
            new VtView { ObjeAd = "V_SUBORC", Sql = @"CREATE OR REPLACE VIEW V_SUBORC AS
                SELECT ABO.ABONEKODU, V.SICILKODU, V.BORCTOPLAM
                  FROM V_BVKBORC V
                  INNER JOIN SUENDEX ENX ON V.SUENDEXID = ENX.ID
                  INNER JOIN SUABONESICILHAREKET ASH ON ENX.SUABONESICILHAREKETID = ASH.ID
                  INNER JOIN SUABONETANITIMI ABO ON ASH.SUABONETANITIMIID = ABO.ID" },
        };
    }
}
