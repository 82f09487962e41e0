/*
 * Links Takbis ada and parsel records to Csbm entries of the numbering data. Callers narrow down
 * with TakbisMahalleOku, TakbisAdaOku for one mahalle and KayitOku for one ada. They resolve a
 * Csbm key with NumCsbmOku and send the chosen pairs to Kayit. Every method checks the request's
 * ServisKontrol first and returns a fresh result object.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Emlak.Lib.CLib;
using Numarataj.WS.CIslem;
using TakbisV1.WS.CIslem;
using Kent.Common;

namespace Emlak.WS.EmlakServis
{
    public class TakbisAdaParselCsbmBaglamaSV : ITakbisAdaParselCsbmBaglamaSV
    {
        public TakbisAdaParselCsbmType TakbisMahalleOku(TakbisAdaParselCsbmType pType)
        {
            var islemSonuc = new TakbisAdaParselCsbmType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            var dt = new TakbisMahalleCI().MahalleOku();
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public TakbisAdaParselCsbmType TakbisAdaOku(TakbisAdaParselCsbmType pType)
        {
            var islemSonuc = new TakbisAdaParselCsbmType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // GROUP BY ADA returns each ada once for the given TakbisMahalleId, in ascending
            // order.
            var sqlCumle = @"SELECT ADA FROM TAKBISADAPARSELBILGILER where TAKBISMAHALLEID=" + SqlVtIslem.SqlKolonEkle(pType.TakbisMahalleId) + @" GROUP BY ADA
                    ORDER BY ADA";
            var dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "TAKBISADA";
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }

        public TakbisAdaParselCsbmType KayitOku(TakbisAdaParselCsbmType pType)
        {
            var islemSonuc = new TakbisAdaParselCsbmType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            // The LEFT JOIN keeps parcels that have no linked Csbm; for linked ones, NUMADI is the
            // mahalle name and the Csbm name joined by a hyphen.
            var sqlCumle = @"SELECT * FROM TAKBISADAPARSELBILGILER T
                            LEFT JOIN (SELECT C.ID, C.KPSKODU ,M.ADI||'-'||C.ADI NUMADI FROM NUMCSBM C
                            INNER JOIN NUMMAHALLE M ON C.NUMMAHALLEID=M.ID) NUM ON T.NUMCSBMID=NUM.ID
                            WHERE T.TAKBISMAHALLEID=" + SqlVtIslem.SqlKolonEkle(pType.TakbisMahalleId) + "  AND T.ADA=" + SqlVtIslem.SqlKolonEkle(pType.AdaNo) +
                            @" ORDER BY PARSEL";
            var dt = VtIslem.ExecuteReader(sqlCumle);
            dt.TableName = "ADAPARSELBILGILER";
            islemSonuc.Data.Tables.Add(dt);
            return islemSonuc;
        }
        public TakbisAdaParselCsbmType NumCsbmOku(TakbisAdaParselCsbmType pType)
        {
            var islemSonuc = new TakbisAdaParselCsbmType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            islemSonuc.Csbmbilgi = new NumCsbmCI().OkuKey(pType.NumCsbmKodu);
            return islemSonuc;
        }
        
        public TakbisAdaParselCsbmType Kayit(TakbisAdaParselCsbmType pType)
        {
            var islemSonuc = new TakbisAdaParselCsbmType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // One log number from the current ticks is shared by every parcel saved in this call.
            var logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            foreach (var item in pType.Tablo)
            {
                long takbisAdaParselId = item.Id;
                long numCsbmKodu = item.CsbmKodu;

                // Each row gives a parcel id and a Csbm key; the parcel is reloaded and the key is
                // resolved to its Csbm record, whose Id is what gets stored.
                var takbisParsel = new TakbisAdaParselBilgiCI().OkuId(takbisAdaParselId);
                var numCsbm = new NumCsbmCI().OkuKey(numCsbmKodu);

                // SetDegisenler receives the value of the assignment, which is the new NumcsbmId
                // here and the log number on the next line.
                takbisParsel.SetDegisenler(takbisParsel.NumcsbmId = numCsbm.Id);
                takbisParsel.SetDegisenler(takbisParsel.LogIslemNo = logIslemNo);
                // Each parcel is saved by its own Kayit call inside the loop, and the returned
                // result carries nothing from these saves.
                new TakbisAdaParselBilgiCI().Kayit(takbisParsel, pType.ServisKontrol);
            }
            return islemSonuc;
        }
    }
}
