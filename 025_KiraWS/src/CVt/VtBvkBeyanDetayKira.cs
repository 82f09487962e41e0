/*
 * Builds the description of the BVKBEYANDETAYKIRA table as a VtTable with date, text and numeric
 * columns and five foreign keys. The default id column is renamed to BVKBEYANID and also
 * references BVKBEYAN.ID, so each row here shares its id with one BVKBEYAN row. KIRAFALIYETTURUID
 * and KIRAMENKULTANIMIID are held in locals so the later constraints point at the same column
 * objects that were added to Kolonlar.
 */
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.Lib;
using System.Data.OracleClient;
using Oracle.DataAccess.Client;

namespace Kira.WS.CVt
{
    public class VtBvkBeyanDetayKira : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtTable tabloSon = new VtTable();
            tabloSon.ObjeAd = "BVKBEYANDETAYKIRA";
            // The existing id column is renamed rather than a new column being added, so one
            // column is both the key and, through constraint 3, the link to BVKBEYAN.
            tabloSon.Id.ColumnName = "BVKBEYANID";

            tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "SOZLESMEBASLAMATARIHI"});
            tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "SOZLESMEBITISTARIHI" });
            tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "SOZLESMESONTARIHI" });
            tabloSon.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "NOTERBILGISI", Size = 250 });
            tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "ENCUMENTARIHI" });
            tabloSon.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "ENCUMENNO", Size = 20 });
            tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "OLURTARIHI" });
            tabloSon.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "OLURNO", Size = 20 });
            tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "SOZLESMETARIHI" });
            tabloSon.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "SOZLESMENO", Size = 20 });
            tabloSon.Kolonlar.Add(new VtKolonDate() { ColumnName = "TEMINATTARIHI" });
            tabloSon.Kolonlar.Add(new VtKolonVarChar2() { ColumnName = "TEMINATNO", Size = 20 });
            // Precision 18 with scale 2 leaves 16 digits before the decimal point, so the largest
            // storable amount is 9999999999999999.99.
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "TEMINATTUTARI", Precision = 18, Scale = 2 });
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KESINTEMINATTUTARI", Precision = 18, Scale = 2 });
            VtKolon kiraFaliyetTuruId= new VtKolonNumber() { ColumnName = "KIRAFALIYETTURUID", Precision = 18 };
            tabloSon.Kolonlar.Add(kiraFaliyetTuruId);
            // Precision 1 with no scale limits this column and KDVPESINALINIRMI to one whole
            // digit, -9 to 9.
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GECIKMEHESAPTURU", Precision = 1 });
            // Precision 10 with scale 2 allows values up to 99999999.99.
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "GECIKMEORANI", Precision = 10,Scale=2 });
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "KDVPESINALINIRMI", Precision = 1 });
            VtKolon kiraMenkulKiymetTanimiId = new VtKolonNumber() { ColumnName = "KIRAMENKULTANIMIID", Precision = 18 };
            tabloSon.Kolonlar.Add(kiraMenkulKiymetTanimiId);
            // The price group that the mobile detail (V_KIRABEYAN) and the SBT check read.
            tabloSon.Kolonlar.Add(new VtKolonNumber() { ColumnName = "SBTFIYATGRUBUID", Precision = 18 });

            // The first two constraints tie the two user columns that VtTable supplies to
            // SERVISKULLANICI.ID.
            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = tabloSon.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = tabloSon.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });
            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 3,
                TabloKolon = tabloSon.Id,
                RefTablo = "BVKBEYAN",
                RefKolon = "ID"
            });
            // The Sira numbers do not follow list order here: 5 is added before 4.
            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 5,
                TabloKolon = kiraMenkulKiymetTanimiId,
                RefTablo = "KIRAMENKULTANIMI",
                RefKolon = "ID"
            });
            tabloSon.Kisitlamalar.Add(
            new VtKisitlamaForeignKey()
            {
                Sira = 4,
                TabloKolon = kiraFaliyetTuruId,
                RefTablo = "KIRAFALIYETTURU",
                RefKolon = "ID"
            });

            return tabloSon;
        }

    }
}
