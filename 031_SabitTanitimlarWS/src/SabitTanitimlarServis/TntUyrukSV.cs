/*
 * Handles Uyruk records in the same command-and-search pattern, with a DataTable variant of the
 * search. Each entry point checks ServisKontrol through IstekKontrol and then calls a fresh
 * SbtUyrukCI. Islem stamps a tick-based log number on the incoming record and routes on the exact
 * komut string. It returns the record in a new SbtUyrukType, or null if no branch matches. Liste
 * returns the search in Liste, while uyrukDoldur runs the same three-field search through
 * UyrukDoldur and adds the resulting table to the wrapper's Data.
 */
using System.Data;

namespace SabitTanitimlar.WS.SabitTanitimlarServis
{
    public class TntUyrukSV : Lib.CInterface.ITntUyrukSV
    {
        //islem;
        //OKUID-OKUKEY-KAYIT-IPTAL-
        //KAYITILK-KAYITONCEKI-KAYITSONRAKI-KAYITSON
        public Lib.CInterface.SbtUyrukType Islem(string komut, Lib.CInterface.SbtUyrukType pType)
        {
            // The log number comes from the current tick count and is set before the request
            // check, for reads as well as writes.
            string strIslemNo = Kent.Common.ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Uyruk.LogIslemNo = strIslemNo;

            Lib.CInterface.SbtUyrukType rType = new Lib.CInterface.SbtUyrukType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                rType.Uyruk = new CIslem.SbtUyrukCI().OkuId(pType.Uyruk.Id);
                return rType;
            }

            if (komut == "OKUKEY")
            {
                rType.Uyruk = new CIslem.SbtUyrukCI().OkuKey(pType.Uyruk.Kodu);
                return rType;
            }

            if (komut == "KAYIT")
            {
                rType.Uyruk = new CIslem.SbtUyrukCI().Kayit(pType.Uyruk, pType.ServisKontrol);
                return rType;
            }

            if (komut == "IPTAL")
            {
                rType.Uyruk = new CIslem.SbtUyrukCI().Iptal(pType.Uyruk, pType.ServisKontrol);
                // Only a non-empty SonucAciklama after the cancel sets IslemSonuc and fills
                // IslemSonucAciklama.
                if (rType.Uyruk.SonucAciklama.Length > 0)
                {
                    rType.IslemSonuc = true;
                    rType.IslemSonucAciklama = rType.Uyruk.SonucAciklama;
                }
                return rType;
            }

            // The four navigation commands locate a neighbouring or end record starting from
            // pType.Uyruk.Kodu.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                rType.Uyruk = new CIslem.SbtUyrukCI().KayitKonumlan(komut, pType.Uyruk.Kodu);
                return rType;
            }

            return null;
        }

        public Lib.CInterface.SbtUyrukType Liste(Lib.CInterface.SbtUyrukType pType)
        {
            Lib.CInterface.SbtUyrukType rType = new Lib.CInterface.SbtUyrukType();

            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            rType.Liste = new CIslem.SbtUyrukCI().Liste(pType.aramaTuru, pType.aramaKodu, pType.aramaAdi);
            return rType;
        }

        /// <summary>
        /// The table is returned inside rType.Data, which must exist after construction. Adding a
        /// table that already belongs to another DataSet throws.
        /// </summary>
        public Lib.CInterface.SbtUyrukType uyrukDoldur(Lib.CInterface.SbtUyrukType paramIslem)
        {
            Lib.CInterface.SbtUyrukType rType = new Lib.CInterface.SbtUyrukType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            DataTable dt = new CIslem.SbtUyrukCI().UyrukDoldur(paramIslem.aramaTuru, paramIslem.aramaKodu, paramIslem.aramaAdi);

            rType.Data.Tables.Add(dt);
            return rType;
        }
    }
}
