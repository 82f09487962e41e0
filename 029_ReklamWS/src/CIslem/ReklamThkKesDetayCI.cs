/*
 * Saves, reads and lists REKLAMTHKKESDETAY rows that belong to a parent id stored in
 * BVKKESKAPSAMREKLAMID, with every query going through VtIslem. Kayit walks the incoming detail
 * list and skips invalid items. For an item with a positive Id it calls OkuId to decide whether
 * that row already exists. For a new item it first obtains an ID from VtDorlezaId. In both cases
 * it then writes the full item with GetUpdate. Liste fetches the matching IDs and loads each one
 * through OkuId, and ReklamSiraTahakkukDetayOku returns the raw rows in due-date order.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using Kent.Common;
using Reklam.Lib.CLib;
using System.Collections.Generic;
using System.Data;
using SabitTanitimlar.Lib.CInterface;
using Reklam.Lib.CInterface;

namespace Reklam.WS.CIslem
{
    public class ReklamThkKesDetayCI
    {
        /// <summary>
        /// Returns the last item it processed; a missing parent id returns at once with an error
        /// text in SonucAciklama.
        /// </summary>
        public ReklamThkKesDetayCL Kayit(ReklamKesilesmemisTahakkukType pIslem, ServisIstek pIstek)
        {
            ReklamThkKesDetayCL cevap = new ReklamThkKesDetayCL();

            // With no positive parent id nothing is written, and the caller gets only the message
            // in SonucAciklama.
            if (pIslem.BvkKesDetayReklamBeyanId <= 0)
            {
                cevap.SonucAciklama = "Id tanımlı değil(GenThkHasarBedeliDetayCI_Kayit)";
                return cevap;
            }

            for (int i = 0; i < pIslem.ReklamThkKesDetayList.Count; i++)
            {
                string Sql = "";

                // An item is skipped without any message when its Toplam converts to zero or less,
                // its VadeTarihi is not a valid date, or its tax item id is zero or less; for
                // example, an item with Toplam 0 is passed over silently.
                if (ObjeDonustur.KentDecimal(pIslem.ReklamThkKesDetayList[i].Toplam) <= 0
               || !ObjeDonustur.KentIsDate(pIslem.ReklamThkKesDetayList[i].VadeTarihi)
               || pIslem.BvkKesDetayReklamBeyanId <= 0
               || pIslem.ReklamThkKesDetayList[i].SbtVergiKalemiId <= 0)
                    continue;

                bool KayitVarmi = false;

                ////Güncelleme İçin 
                if (pIslem.ReklamThkKesDetayList[i].Id > 0)
                {
                    // The loaded object is used only for its KayitVarmi flag, because cevap is
                    // replaced by the list item on the next line.
                    cevap = OkuId(pIslem.ReklamThkKesDetayList[i].Id);
                    if (cevap.KayitVarmi)
                        KayitVarmi = true;
                }

                cevap = pIslem.ReklamThkKesDetayList[i];

                cevap.SetDegisenler(cevap.LogIslemNo = pIslem.ReklamThkKesDetayList[i].LogIslemNo);

                // Both creation columns are passed to SetDegisenlerBosalt before GetUpdate runs;
                // for new items they are supplied instead in the column list given to VtDorlezaId,
                // taken from the request user and date.
                cevap.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                cevap.SetDegisenlerBosalt("ILKKAYITTARIHI");

                if (!KayitVarmi)
                {
                    KentIdReturn IdReturn = new KentIdReturn();
                    // New items get their key from VtDorlezaId for column ID of REKLAMTHKKESDETAY.
                    // The call also receives the year, parent id, tax item, audit and log columns,
                    // and the returned PkValue becomes the item's Id.
                    IdReturn = VtIslem.VtDorlezaId("REKLAMTHKKESDETAY", new KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyYok, null, new List<KentColumn>(){
                                                                                                              new KentColumn { ColAd = "YILI", ColValue = cevap.Yili },
                                                                                                              new KentColumn { ColAd = "BVKKESKAPSAMREKLAMID", ColValue = cevap.BvkKesDetayReklamBeyanId },
                                                                                                              new KentColumn { ColAd = "SBTVERGIKALEMIID", ColValue = cevap.SbtVergiKalemiId },
                                                                                                              new KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                                                              new KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                                                              new KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId },
                                                                                                              new KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih },
                                                                                                              new KentColumn { ColAd = "LOGISLEMNO", ColValue = cevap.LogIslemNo }
                    });

                    cevap.SetDegisenler(cevap.Id = IdReturn.PkValue);
                }

                // Existing and new items alike are written by GetUpdate; for new items this runs
                // only after the Id from VtDorlezaId has been assigned.
                Sql = cevap.GetUpdate();
                VtIslem.ExecuteNonQuery(Sql);
                cevap.KayitEdildimi = true;
            }
            // With an empty list, or when every item is skipped, this is the empty object created
            // at the start of the method.
            return cevap;

        }

        /// <summary>
        /// Returns a new object on each call. If no row matches, KayitVarmi is left false, and
        /// Kayit relies on that to choose the new-row path.
        /// </summary>
        public ReklamThkKesDetayCL OkuId(long Id)
        {
            ReklamThkKesDetayCL cevap = new ReklamThkKesDetayCL();

            string Sql = "Select D.* FROM REKLAMTHKKESDETAY D WHERE ID = " + SqlVtIslem.SqlKolonEkle(Id);

            DataTable dt = VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                // Fills every column except ID itself, so Id stays unset here; Liste assigns it
                // afterwards.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cevap.KayitVarmi = true;

                    cevap.SetDegisenler(cevap.BvkKesDetayReklamBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKKESKAPSAMREKLAMID"]));
                    cevap.SetDegisenler(cevap.BvkTahakkukDetayId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKDETAYID"]));
                    cevap.SetDegisenler(cevap.BvkTahakkukBaslikId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHAKKUKBASLIKID"]));
                    cevap.SetDegisenler(cevap.BvkBeyanId = ObjeDonustur.KentDbLong(dt.Rows[i]["BVKBEYANID"]));

                    cevap.SetDegisenler(cevap.Yili = ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    cevap.SetDegisenler(cevap.SbtVergiKalemiId = ObjeDonustur.KentDbLong(dt.Rows[i]["SBTVERGIKALEMIID"]));
                    cevap.SetDegisenler(cevap.BeyanAnaGelirMi = ObjeDonustur.KentDbLong(dt.Rows[i]["BEYANANAGELIRMI"]));

                    cevap.SetDegisenler(cevap.TahakkukTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["TAHAKKUKTARIHI"]));
                    cevap.SetDegisenler(cevap.VergiAdi = ObjeDonustur.KentDbString(dt.Rows[i]["VERGIADI"]));
                    cevap.SetDegisenler(cevap.TaksitNo = ObjeDonustur.KentDbInt(dt.Rows[i]["TAKSITNO"]));
                    cevap.SetDegisenler(cevap.VadeTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    cevap.SetDegisenler(cevap.Matrah = ObjeDonustur.KentDbDecimal(dt.Rows[i]["MATRAH"]));
                    cevap.SetDegisenler(cevap.Carpan = ObjeDonustur.KentDbDecimal(dt.Rows[i]["CARPAN"]));
                    cevap.SetDegisenler(cevap.Bolen = ObjeDonustur.KentDbDecimal(dt.Rows[i]["BOLEN"]));
                    cevap.SetDegisenler(cevap.Tutar = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    cevap.SetDegisenler(cevap.KdvOrani = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVORANI"]));
                    cevap.SetDegisenler(cevap.KdvTutari = ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDVTUTARI"]));
                    cevap.SetDegisenler(cevap.Toplam = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]));
                    cevap.SetDegisenler(cevap.Iptal = ObjeDonustur.KentDbDecimal(dt.Rows[i]["IPTAL"]));
                    cevap.SetDegisenler(cevap.Tahsilat = ObjeDonustur.KentDbDecimal(dt.Rows[i]["TAHSILAT"]));
                    cevap.SetDegisenler(cevap.KdvDurumu = ObjeDonustur.KentDbString(dt.Rows[i]["KDVDURUMU"]));
                    cevap.SetDegisenler(cevap.TahakkukNo = ObjeDonustur.KentDbLong(dt.Rows[i]["TAHAKKUKNO"]));
                    cevap.SetDegisenler(cevap.TahakkukBugunMu = ObjeDonustur.KentDbInt(dt.Rows[i]["TAHAKKUKBUGUNMU"]));

                    cevap.SetDegisenler(cevap.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    cevap.SetDegisenler(cevap.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    cevap.SetDegisenler(cevap.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    cevap.SetDegisenler(cevap.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    cevap.SetDegisenler(cevap.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    cevap.SetDegisenler(cevap.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            return cevap;
        }


        /// <summary>
        /// Runs one query for the IDs under the parent and then one OkuId query per ID; for
        /// example, three matching rows cause four queries in total.
        /// </summary>
        public List<ReklamThkKesDetayCL> Liste(long kapsamreklemId)
        {
            ReklamThkKesDetayCL cevap = new ReklamThkKesDetayCL();
            List<ReklamThkKesDetayCL> Liste = new List<ReklamThkKesDetayCL>();

            string Sql = "Select ID FROM REKLAMTHKKESDETAY WHERE ID > 0 " + " AND BVKKESKAPSAMREKLAMID = " + SqlVtIslem.SqlKolonEkle(kapsamreklemId);

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(Sql);

            if (dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    cevap = OkuId(ObjeDonustur.KentLong(dt.Rows[j]["ID"]));
                    // Needed because OkuId does not copy the ID column into the object it returns.
                    cevap.SetDegisenler(cevap.Id = ObjeDonustur.KentLong(dt.Rows[j]["ID"]));
                    // Each entry is a distinct object, because OkuId creates a new one on every
                    // call.
                    Liste.Add(cevap);
                }
            }
            return Liste;
        }


        /// <summary>
        /// Returns all columns of the rows under the given parent, in a table named REKLAMTAHAKKUK.
        /// </summary>
        public DataTable ReklamSiraTahakkukDetayOku(long paramKapsamReklamId)
        {
            DataTable tblParams = new DataTable();

            string QStr = " select V.* from REKLAMTHKKESDETAY v   ";

            QStr += " WHERE BVKKESKAPSAMREKLAMID = " + SqlVtIslem.SqlKolonEkle(paramKapsamReklamId);

            // Sorts by the due date's year with the latest year first, then by due date earliest
            // first within each year; so a due date in year N+1 comes before one in year N, while
            // dates inside one year run in ascending order.
            QStr += " ORDER BY TO_NUMBER(TO_CHAR( VADETARIHI,'yyyy' ), 9999) DESC, VADETARIHI";

            tblParams = VtIslem.ExecuteReader(QStr);
            tblParams.TableName = "REKLAMTAHAKKUK";

            return tblParams;
        }
    }
}
