/*
 * Describes the NUMGENELPARAMETRE table as a schema object for VtOlustur to create through
 * VtIslem. It has four number columns of precision 18, named after il, ilçe, bucak and köy ids,
 * plus two foreign keys.
 */
using BelmeRo.Lib.Vt;

namespace Numarataj.WS.CVt
{
    public class VtNumGenelParametre: IVtObje
    {
        public VtObje DorlezaVtObje()
        {
            VtObje vtObje;
            VtTable t = new VtTable();
            t.ObjeAd = "NUMGENELPARAMETRE";

            vtObje = t;

            // None of these four columns is NotNull, indexed or tied by a foreign key to NUMIL or
            // the other place tables, so any number or null is stored as given.
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "NUMILID",
                Precision = 18                
            });
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "NUMILCEID",
                Precision = 18
            });
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "NUMBUCAKID",
                Precision = 18
            });
            t.Kolonlar.Add(new VtKolonNumber()
            {
                ColumnName = "NUMKOYID",
                Precision = 18
            });
                        

            #region Kisitlamalar            
            // Both constraints point the IlkKayitKullaniciId and SonKayitKullaniciId columns that
            // VtTable supplies at SERVISKULLANICI.ID. Sira 1 and 2 number them within this table.
            VtKisitlama kis1 = new VtKisitlamaForeignKey()
            {
                Sira = 1,
                TabloKolon = t.IlkKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",

            };
            t.Kisitlamalar.Add(kis1);

            VtKisitlama kis2 = new VtKisitlamaForeignKey()
            {
                Sira = 2,
                TabloKolon = t.SonKayitKullaniciId,
                RefTablo = "SERVISKULLANICI",
                RefKolon = "ID",

            };
            t.Kisitlamalar.Add(kis2);
            #endregion

            return vtObje;
        }

    }
}
