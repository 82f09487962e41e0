/*
 * Describes one database table, EBYSBIRIMYETKI, as a VtTable built by DorlezaVtObje. The table has
 * two required 18-digit number columns, a unique index over the pair, and three foreign keys. Each
 * call builds a new object, and the column objects are created first so the same instances can be
 * placed in the index and constraint lists. Two of the foreign keys use IlkKayitKullaniciId and
 * SonKayitKullaniciId, which are properties of the VtTable rather than columns added here.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;


namespace Ebys.WS.CVt
{
    public class VtEbysBirimYetki : IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            var vtObje = new VtTable
            {
                ObjeAd = "EBYSBIRIMYETKI",
            };

            //Alanlar
            var Kolon_KULLANICIID = new VtKolonNumber
            {
                ColumnName = "KULLANICIID",
                Precision = 18,
                NotNull = true
            };
            vtObje.Kolonlar.Add(Kolon_KULLANICIID);

            var Kolon_EBYSPERSONELID = new VtKolonNumber
            {
                ColumnName = "EBYSPERSONELID",
                Precision = 18,
                NotNull = true
            };
            vtObje.Kolonlar.Add(Kolon_EBYSPERSONELID);

            
            //Indexler
            // Index2 is unique on the column pair, so a user can be linked to a given staff
            // member only once.
            var Index2 = new VtUIndex
            {
                Sira = 1,
                Kolonlar = new List<VtKolon>() { Kolon_KULLANICIID, Kolon_EBYSPERSONELID }
            };
            vtObje.Indexler.Add(Index2);
            
            //Kisitlamalar
            var Kisitlama1FK = new VtKisitlamaForeignKey
            {
                Sira = 1,
                TabloKolon = vtObje.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama1FK);

            var Kisitlama2FK = new VtKisitlamaForeignKey
            {
                Sira = 2,
                TabloKolon = vtObje.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama2FK);

            // Links each row's EBYSPERSONELID to EBYSPERSONEL.ID, so a staff id must already exist
            // there before a row can use it.
            var Kisitlama3FK = new VtKisitlamaForeignKey
            {
                Sira = 3,
                TabloKolon = Kolon_EBYSPERSONELID,
                RefTablo = "EBYSPERSONEL",
                RefKolon = "ID"
            };
            vtObje.Kisitlamalar.Add(Kisitlama3FK);


            // The caller receives the filled VtTable typed as its VtObje base.
            return vtObje;
        }
    }
}
