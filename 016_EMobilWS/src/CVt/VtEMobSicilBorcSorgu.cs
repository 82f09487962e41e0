/*
 * Describes the EMOBSICILBORCSORGU table as a VtTable: identifying columns, many nullable
 * descriptive and numeric result columns, and two indexes, with no constraints. Only BVKSICILID,
 * KURUMKODU and ISLEMNO are NotNull, so those three values are all a row needs to be stored. Like
 * the other definitions it only builds objects, and VtOlustur passes the result on for creation.
 */
using System.Collections.Generic;
using BelmeRo.Lib.Vt;

namespace EMobil.WS.CVt
{
    public class VtEMobSicilBorcSorgu : IVtObje
    {

        public VtObje DorlezaVtObje()
        {
            var tb = new VtTable { ObjeAd = "EMOBSICILBORCSORGU" };

            var bvkSicilId = new VtKolonNumber() { ColumnName = "BVKSICILID", Precision = 18, NotNull = true }; tb.Kolonlar.Add(bvkSicilId);
            var kurumKodu = new VtKolonNumber() { ColumnName = "KURUMKODU", Precision = 18, NotNull = true }; tb.Kolonlar.Add(kurumKodu);
            // The local is named sorguNo, but the column it creates is ISLEMNO, a VARCHAR2 of size
            // 30, so a value longer than 30 characters does not fit.
            var sorguNo = new VtKolonVarChar2() { ColumnName = "ISLEMNO", Size = 30, NotNull = true }; tb.Kolonlar.Add(sorguNo);
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BEYANSIRA", Precision = 18 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BEYANID", Precision = 18 });

            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SICILBEYANSIRA", Precision = 18 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BOLUMTIPI", Precision = 4 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BOLUMTIPIADI", Size = 50 });

            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BEYANTIPI", Precision = 4 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BEYANTIPIADI", Size = 50 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "BVKTAHAKKUKDETAYID", Precision = 18 });




            // Precision 4 columns such as VADEYILI, TAKSITNO and the type codes hold whole numbers
            // of up to four digits, at most 9999.
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "VADEYILI", Precision = 4 });
            tb.Kolonlar.Add(new VtKolonDate() { ColumnName = "VADETARIHI" });
            tb.Kolonlar.Add(new VtKolonDate() { ColumnName = "SORGUTARIHI" });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ACIKLAMA", Size = 250 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "VERGIADI", Size = 100 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BEYANADRESI", Size = 150 });
            tb.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "BEYANMAHDISICKAPIADRES", Size = 150 });

            // Amount columns use Precision 18 and Scale 2, giving up to 16 digits before the
            // decimal point and two after it. A value such as 1234.567 is stored rounded to
            // 1234.57.
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TUTAR", Precision = 18, Scale = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KDV", Precision = 18, Scale = 2 });

            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TOPLAM", Precision = 18, Scale = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GECIKME", Precision = 18, Scale = 2 });

            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "HESAPLANANGECIKME", Precision = 18, Scale = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SONUCTOPLAM", Precision = 18, Scale = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SBTVERGIKALEMIID", Precision = 18 });

            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TAKSITNO", Precision = 4 });

            // EMLAKBORCSEKLI and INDIRIMVAR have Precision 2, so they hold values from -99 to 99.
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "EMLAKBORCSEKLI", Precision = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "INDIRIMVAR", Precision = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "INDIRIMONCESITUTAR", Precision = 18, Scale = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "INDIRIMONCESIKDV", Precision = 18, Scale = 2 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "INDIRIMONCESITOPLAM", Precision = 18, Scale = 2 });

            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "ABONEKODU", Precision = 18 });
            tb.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SUENDEXID", Precision = 18 });



            // DORLEZAREFERANSNO is kept in a local because the second index below is built over
            // it.
            var dorlezaReferansNo = new VtKolonVarChar2() { ColumnName = "DORLEZAREFERANSNO", Size = 50 }; 
            tb.Kolonlar.Add(dorlezaReferansNo);


            // The index keys follow the list order: BVKSICILID first, then KURUMKODU, then
            // ISLEMNO. It therefore suits lookups that filter on BVKSICILID, optionally narrowed
            // by the other two in that order.
            tb.Indexler.Add(new VtIndex() { Sira = 1, Kolonlar = new List<VtKolon>() { bvkSicilId, kurumKodu, sorguNo } });
            // A separate index lets a row be found by DORLEZAREFERANSNO without knowing the sicil.
            tb.Indexler.Add(new VtIndex() { Sira = 2, Kolonlar = new List<VtKolon>() { dorlezaReferansNo } });

            return tb;
        }
    }
}
