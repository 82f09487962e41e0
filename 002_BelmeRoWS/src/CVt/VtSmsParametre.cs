/*
 * Builds a VtTable description of SMSPARAMETRE. It has a two-digit SMSFIRMAID, the text columns
 * KULLANICIKODU, SIFRE, KURUMKODU, ORJINATOR and APIKEY, a one-digit AKTIFMI, and the 18-digit
 * KULLANICINO and VERDORID. No column sets NotNull and no index is declared. Two foreign keys link
 * IlkKayitKullaniciId and SonKayitKullaniciId to SERVISKULLANICI.ID.
 */
using BelmeRo.Lib.Vt;
using Kent.Common;

namespace BelmeRo.WS.CVt
{
    public class VtSmsParametre : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            // No SchemaAd is set, unlike the tables here that read the UserLog setting.
            VtTable vtTable = new VtTable();
            vtTable.ObjeAd = "SMSPARAMETRE";


            // Precision 2 holds at most two digits, so ids go up to 99.
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "SMSFIRMAID",
                Precision = 2
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KULLANICIKODU",
                Size = 50
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "SIFRE",
                Size = 50
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "KURUMKODU",
                Size = 150
            });

            // AKTIFMI is a single digit like YETKI in SERVISGRUPYETKILERI, but here it has no
            // default and no NotNull.
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "AKTIFMI",
                Precision = 1
            });

            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "KULLANICINO",
                Precision = 18
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "ORJINATOR",
                Size = 150
            });

            vtTable.Kolonlar.Add(new VtKolonVarChar2()
            {
                ColumnName = "APIKEY",
                Size = 100
            });
            // VERDORID is an 18-digit number, the same precision as KULLANICINO.
            vtTable.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "VERDORID",
                Precision = 18
            });


            // The key columns come from vtTable's own IlkKayitKullaniciId and SonKayitKullaniciId
            // rather than from the columns added above.
            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = vtTable.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            vtTable.Kisitlamalar.Add(new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = vtTable.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            });

            return vtTable;
        }
    }
}
