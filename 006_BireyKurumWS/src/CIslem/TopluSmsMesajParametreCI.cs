/*
 * Loads and saves TOPLUSMSMESAJPARAMETRE rows as TopluSmsMesajParametreCL objects. OkuKey looks up
 * the ID for a KODU and then loads the full row through OkuId. Kayit stamps the object with the
 * request's link, user and system date. For a new record (Id not above 0), Kayit first inserts the
 * row through VtDorlezaId and takes the new ID. In both cases it then writes the object with the
 * UPDATE statement from GetUpdate.
 */
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;

namespace BireyKurum.WS.CIslem
{
    public class TopluSmsMesajParametreCI
    {
        public BireyKurum.Lib.CLib.TopluSmsMesajParametreCL OkuId(long id)
        {
            var v = new BireyKurum.Lib.CLib.TopluSmsMesajParametreCL();
            // The ID > 0 condition means an id of 0 or below returns a blank object on which
            // KayitVarmi is never set to true.
            string Sqlstring = "Select * FROM TOPLUSMSMESAJPARAMETRE WHERE ID > 0 AND " +
                         " ID = " + SqlVtIslem.SqlKolonEkle(id);
            var dRead = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstring);
            if (dRead.Rows.Count > 0)
            {
                // If several rows came back, each pass overwrites the properties, so the last row
                // wins.
                for (int i = 0; i < dRead.Rows.Count; i++)
                {
                    v.KayitVarmi = true;
                    // Each property is assigned inside the SetDegisenler call, so the value passed
                    // is the one just stored, the same pattern Kayit uses before calling
                    // GetUpdate.
                    v.SetDegisenler(v.Id = Kent.Common.ObjeDonustur.KentLong(dRead.Rows[i]["ID"]));
                    v.SetDegisenler(v.Kodu = Kent.Common.ObjeDonustur.KentLong(dRead.Rows[i]["KODU"]));
                    v.SetDegisenler(v.Aciklama = Kent.Common.ObjeDonustur.KentDbString(dRead.Rows[i]["ACIKLAMA"]));
                    v.SetDegisenler(v.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dRead.Rows[i]["LOGISLEMNO"]));
                    v.SetDegisenler(v.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dRead.Rows[i]["ILKKAYITKULLANICIID"]));
                    v.SetDegisenler(v.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentLong(dRead.Rows[i]["SONKAYITKULLANICIID"]));
                    v.SetDegisenler(v.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dRead.Rows[i]["ILKKAYITTARIHI"]));
                    v.SetDegisenler(v.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDate(dRead.Rows[i]["SONKAYITTARIHI"]));
                    v.SetDegisenler(v.LinkId = Kent.Common.ObjeDonustur.KentLong(dRead.Rows[i]["LINKID"]));
                }
            }
            return v;
        }
        public BireyKurum.Lib.CLib.TopluSmsMesajParametreCL OkuKey(long Kodu)
        {
            var v = new BireyKurum.Lib.CLib.TopluSmsMesajParametreCL();
            string Sqlstring = "Select ID FROM TOPLUSMSMESAJPARAMETRE WHERE ID > 0 AND " +
                         "KODU= " + SqlVtIslem.SqlKolonEkle(Kodu);
            System.Data.DataTable dRead = null;
            dRead = BelmeRo.WS.Vt.VtIslem.ExecuteReader(Sqlstring);
            // When no row has this KODU, the fresh object from above is returned unchanged. When
            // several do, the record of the last one is returned.
            if (dRead.Rows.Count > 0)
            {
                for (int i = 0; i < dRead.Rows.Count; i++)
                {
                    v = OkuId(Kent.Common.ObjeDonustur.KentLong(dRead.Rows[i]["ID"]));
                }
            }
            return v;
        }
        public BireyKurum.Lib.CLib.TopluSmsMesajParametreCL Kayit(BireyKurum.Lib.CLib.TopluSmsMesajParametreCL pVeri, BelmeRo.Lib.CIstek.ServisIstek paramIstek)
        {
            string filtre = "";
            var v = new BireyKurum.Lib.CLib.TopluSmsMesajParametreCL();
            var varMi = false;
            // New versus existing is decided only by the incoming Id, so Id 0 always inserts, even
            // if the KODU already exists.
            if (pVeri.Id > 0) { varMi = true; }

            v = OkuKey(pVeri.Kodu);
            // v now refers to the caller's own object, so the stamps and the new Id below also
            // change pVeri.
            v = pVeri;
            v.SetDegisenler(v.LinkId = paramIstek.LinkNo);
            v.SetDegisenler(v.SonKayitKullaniciId = paramIstek.KullaniciId);
            v.SetDegisenler(v.SonKayitTarihi = paramIstek.SistemTarih);
            // Clears the first-record user and date entries. On insert, these columns are written
            // only by the VtDorlezaId call below.
            v.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            v.SetDegisenlerBosalt("ILKKAYITTARIHI");
            v.KayitEdildimi = false;
            if (!varMi)
            {
                // Inserts the new row with ID as the id column, KODU as the key list, and the
                // remaining columns as values. The requesting user and system date fill both the
                // first-record and last-record fields.
                var returnId = VtIslem.VtDorlezaId("TOPLUSMSMESAJPARAMETRE",
                                    new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 1 },
                                        BelmeRo.WS.Vt.KentIdIslemTuru.IdArttirKeySabit,
                                        new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>() {
                                         new BelmeRo.WS.Vt.KentColumn
                                         {
                                             ColAd = "KODU",ColValue =  v.Kodu
                                         }},
                                        new System.Collections.Generic.List<BelmeRo.WS.Vt.KentColumn>() {
                                         
                                         new BelmeRo.WS.Vt.KentColumn
                                         {
                                             ColAd = "ACIKLAMA",ColValue =  v.Aciklama
                                         },
                                         new BelmeRo.WS.Vt.KentColumn
                                         {
                                             ColAd = "ILKKAYITKULLANICIID",ColValue =  paramIstek.KullaniciId
                                         },
                                         new BelmeRo.WS.Vt.KentColumn
                                         {
                                               ColAd = "ILKKAYITTARIHI",ColValue =  paramIstek.SistemTarih,
                                         },
                                         new BelmeRo.WS.Vt.KentColumn
                                         {
                                             ColAd = "SONKAYITKULLANICIID",ColValue =  paramIstek.KullaniciId
                                         },
                                         new BelmeRo.WS.Vt.KentColumn
                                         {
                                              ColAd = "SONKAYITTARIHI", ColValue = paramIstek.SistemTarih,
                                         },
                                         new BelmeRo.WS.Vt.KentColumn
                                         {
                                             ColAd = "LOGISLEMNO", ColValue = pVeri.LogIslemNo,
                                         }});
                // Stores the generated key as the Id, so the update that follows targets the row
                // just inserted.
                v.SetDegisenler(v.Id = returnId.PkValue);
            }
            // Runs for both new and existing records. For a new one, it writes the row a second
            // time right after the insert.
            filtre = v.GetUpdate();
            VtIslem.ExecuteNonQuery(filtre);
            // KayitEdildimi becomes true only after the update returns. If ExecuteNonQuery throws,
            // the flag stays false.
            v.KayitEdildimi = true;
            return v;
        }
    }
}
