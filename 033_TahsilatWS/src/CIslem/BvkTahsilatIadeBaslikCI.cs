/*
 * Reads, navigates and saves refund header rows in the BVKTAHSILATIADEBASLIK table, keyed by ID
 * and by the pair of year and transaction number. OkuId turns one row into a
 * BvkTahsilatIadeBaslikCL, and OkuKey and KayitKonumlan first find an ID by year and number and
 * leave the full load to OkuId. SonIslemNo reports the highest number used in a year. Kayit checks
 * the input, and for a new record has VtIslem.VtDorlezaId allocate the ID and number in one step.
 * It then writes the object's remaining values with the statement built by GetUpdate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Tahsilat.Lib.CLib;
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;

namespace Tahsilat.WS.CIslem
{
    public class BvkTahsilatIadeBaslikCI
    {
        /// <summary>
        /// Returns a fresh object whose KayitVarmi keeps its default when no row matches, so
        /// callers must test that flag before using any field; each column is assigned through
        /// SetDegisenler, the same call Kayit uses before GetUpdate builds its statement.
        /// </summary>
        public Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL OkuId(Int64 id)
        {
            Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL islem = new Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL();
            // The ID > 0 condition means an id of zero or below can never find a row and always
            // yields the empty object.
            string cmdText = "Select * FROM BVKTAHSILATIADEBASLIK WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(cmdText);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Set only when a row came back; this is the flag callers use to tell a found
                    // record from an empty one.
                    islem.KayitVarmi = true;
                    islem.SetDegisenler(islem.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    islem.SetDegisenler(islem.Yili = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["YILI"]));
                    islem.SetDegisenler(islem.IslemNo = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ISLEMNO"]));
                    islem.SetDegisenler(islem.BvktahsilatmakbuzbaslikId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHSILATMAKBUZBASLIKID"]));
                    islem.SetDegisenler(islem.IadeTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["IADETARIHI"]));
                    islem.SetDegisenler(islem.IadeAciklama = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["IADEACIKLAMA"]));
                    islem.SetDegisenler(islem.DuzenlemeTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["DUZENLEMETARIHI"]));
                    islem.SetDegisenler(islem.DuzenleyenKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["DUZENLEYENKULLANICIID"]));
                    // The editor's name is not a column of this table: it is fetched through the
                    // user service by DuzenleyenKullaniciId and set without SetDegisenler, so it
                    // is left out of the values tracked for saving.
                    BelmeRo.Lib.CLib.KullaniciCL kullanici = new BelmeRo.Lib.CLib.KullaniciCL();
                    kullanici = BelmeRo.WS.CIslem.KullaniciIslemleriCI.OkuId(islem.DuzenleyenKullaniciId);
                    // If no user record exists for that id, DuzenleyenKullaniciAdi is simply left
                    // unset and no error is raised.
                    if (kullanici.KayitVarmi) islem.DuzenleyenKullaniciAdi = kullanici.ADI;
                    islem.SetDegisenler(islem.DuzenlemeVtTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["DUZENLEMEVTTARIHI"]));
                    islem.SetDegisenler(islem.LogIslemNo = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    islem.SetDegisenler(islem.IlkKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    islem.SetDegisenler(islem.SonKayitKullaniciId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    islem.SetDegisenler(islem.IlkKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    islem.SetDegisenler(islem.SonKayitTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    islem.SetDegisenler(islem.LinkId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }
            return islem;
        }

        /// <summary>
        /// Looks up only the ID by year and number and then loads through OkuId, so the column
        /// mapping exists in one place; with no match the empty object created above is returned,
        /// and if several rows matched the last one read would be returned.
        /// </summary>
        public Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL OkuKey(int yili, long islemNo)
        {
            Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL islem = new Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL();
            string cmdText = "Select ID FROM BVKTAHSILATIADEBASLIK WHERE ID > 0  AND YILI = " + SqlVtIslem.SqlKolonEkle(yili) + " AND ISLEMNO = " + SqlVtIslem.SqlKolonEkle(islemNo);

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(cmdText);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    islem = OkuId(Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["ID"]));
                }
            }
            return islem;
        }

        /// <summary>
        /// Gives the largest ISLEMNO for the year; the starting value 0 is returned only if the
        /// query returns no row at all.
        /// </summary>
        public Int64 SonIslemNo(int yili)
        {
            Int64 sonIslemNo = 0;
            string cmdText = "Select MAX(ISLEMNO) AS NOSU FROM BVKTAHSILATIADEBASLIK WHERE ID > 0  AND YILI = " + SqlVtIslem.SqlKolonEkle(yili);

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(cmdText);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonIslemNo = Kent.Common.ObjeDonustur.KentLong(dt.Rows[i]["NOSU"]);
                }
            }
            return sonIslemNo;
        }
        
        /// <summary>
        /// Returns the ID of the record just before or after (yili, islemNo) in year-then-number
        /// order, or 0 when there is none. Example: with records (Y,3), (Y,7) and (Y+1,1), starting
        /// from (Y,7), KAYITONCEKI gives the ID of (Y,3) and KAYITSONRAKI gives the ID of (Y+1,1).
        /// </summary>
        public long KayitKonumlan(string paramIslemTuru, int yili, long islemNo)
        {
            long islemYetki = 0;
            string cmdText = "";

            //ör.paramIslemTuru:KAYITONCEKI  'ArtanlaIslemNo
            if (paramIslemTuru == "KAYITONCEKI")
            {
                cmdText += " SELECT ID ";
                cmdText += " FROM BVKTAHSILATIADEBASLIK ";
                cmdText += " WHERE ID > 0  ";
                cmdText += "  AND ( ";
                // Earlier means a smaller number in the same year or any row in an earlier year;
                // descending order puts the nearest candidate first, and only row 0 is read.
                cmdText += "      ( YILI = " + SqlVtIslem.SqlKolonEkle(yili) + " AND ISLEMNO < " + SqlVtIslem.SqlKolonEkle(islemNo) + ") OR ";
                cmdText += "      ( YILI < " + SqlVtIslem.SqlKolonEkle(yili) + ")";
                cmdText += "      ) ";
                cmdText += " ORDER BY YILI DESC, ISLEMNO DESC ";
            }

            //ör.paramIslemTuru:KAYITSONRAKI  'ArtanlaIslemNo
            if (paramIslemTuru == "KAYITSONRAKI")
            {
                cmdText += " SELECT ID ";
                cmdText += " FROM BVKTAHSILATIADEBASLIK ";
                cmdText += " WHERE ID > 0  ";
                cmdText += "  AND ( ";
                // The mirror case: a larger number in the same year or any later year, in
                // ascending order so the nearest follows first.
                cmdText += "      ( YILI = " + SqlVtIslem.SqlKolonEkle(yili) + " AND ISLEMNO > " + SqlVtIslem.SqlKolonEkle(islemNo) + ") OR ";
                cmdText += "      ( YILI > " + SqlVtIslem.SqlKolonEkle(yili) + ")";
                cmdText += "      ) ";
                cmdText += " ORDER BY YILI, ISLEMNO ";
            }

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(cmdText);

            if (dt.Rows.Count > 0)
            {
                // Only the first row of the ordered result matters; any further rows are ignored.
                islemYetki = Kent.Common.ObjeDonustur.KentLong(dt.Rows[0]["ID"]);
            }
            return islemYetki;
        }

        /// <summary>
        /// On a failed check, returns a new object that carries only SonucAciklama and whose
        /// KayitEdildimi is not set to true. On success it returns the caller's own pIslem instance
        /// after updating it.
        /// </summary>
        public Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL Kayit(Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL pIslem, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL islemDonen = new Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL();

            Tahsilat.Lib.CLib.BvkTahsilatMakbuzBaslikCL tahsilatMakbuzBaslik = new Tahsilat.Lib.CLib.BvkTahsilatMakbuzBaslikCL();

            // The referenced receipt header has to exist; this is tested first, so it takes
            // precedence over every other check.
            tahsilatMakbuzBaslik = new BvkTahsilatCI().TahsilatMakbuzBaslikOkuId(pIslem.BvktahsilatmakbuzbaslikId);
            if (tahsilatMakbuzBaslik.KayitVarmi == false)
            {
                islemDonen.SonucAciklama = "Sicil kodu tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return islemDonen;
            }

            // The checks that follow run in a fixed order, and the first one that fails decides
            // which message is returned.
            if (Kent.Common.ObjeDonustur.KentIsDate(pIslem.IadeTarihi) == false)
            {
                islemDonen.SonucAciklama = "İptal tarihi tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return islemDonen;
            }

            if (Kent.Common.ObjeDonustur.KentString(pIslem.IadeAciklama).Length <= 0)
            {
                islemDonen.SonucAciklama = "İptal açıklama metni tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return islemDonen;
            }

            if (Kent.Common.ObjeDonustur.KentIsDate(pIslem.DuzenlemeTarihi) == false)
            {
                islemDonen.SonucAciklama = "Düzenleme tarihi tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return islemDonen;
            }

            if (pIslem.DuzenleyenKullaniciId <= 0)
            {
                islemDonen.SonucAciklama = "Düzenleyen kullanıcı tanımlı değil(BvkTahakkukIptalCI_TahakkukIptalBaslikKayit)";
                return islemDonen;
            }

            string cmdText = "";
            islemDonen = new Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL();
            bool kaydetmeTipi = false;

            Int64 pId = pIslem.Id;
            // A positive Id marks an existing row to update. A negative Id neither sets
            // kaydetmeTipi nor meets pId == 0 below, so it skips allocation and goes straight to
            // GetUpdate.
            if (pId > 0)
            {
                kaydetmeTipi = true;
            }

            islemDonen = new Tahsilat.Lib.CLib.BvkTahsilatIadeBaslikCL();
            // From here islemDonen is the same object as pIslem, so every value set below is also
            // visible in the caller's object.
            islemDonen = pIslem;
            islemDonen.SetDegisenler(islemDonen.LogIslemNo = pIslem.LogIslemNo);
            // The link number and the last-save user and time come from the request on every save,
            // whatever the caller placed in these fields.
            islemDonen.SetDegisenler(islemDonen.LinkId = pIstek.LinkNo);
            islemDonen.SetDegisenler(islemDonen.SonKayitKullaniciId = pIstek.KullaniciId);
            islemDonen.SetDegisenler(islemDonen.SonKayitTarihi = pIstek.SistemTarih);

            islemDonen.KayitEdildimi = false;
            // The first-save columns go through SetDegisenlerBosalt before GetUpdate; on the
            // insert path they are supplied directly to VtDorlezaId instead.
            islemDonen.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
            islemDonen.SetDegisenlerBosalt("ILKKAYITTARIHI");

            if (kaydetmeTipi == false && pId == 0)
            {
                KentIdReturn idreturn = new KentIdReturn();
                // IdArttirKeyArttir with YILI and ISLEMNO as key columns returns the new primary
                // key in PkValue and the transaction number in UiValue. Both are copied back so
                // the follow-up update and the caller see them.
                idreturn = VtIslem.VtDorlezaId("BVKTAHSILATIADEBASLIK", new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn> { new BelmeRo.WS.Vt.KentColumn { ColAd = "YILI", ColValue = islemDonen.Yili }, new BelmeRo.WS.Vt.KentColumn { ColAd = "ISLEMNO", ColValue = islemDonen.IslemNo } }, new List<KentColumn> { new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKTAHSILATMAKBUZBASLIKID", ColValue = islemDonen.BvktahsilatmakbuzbaslikId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "IADETARIHI", ColValue = islemDonen.IadeTarihi }, new BelmeRo.WS.Vt.KentColumn { ColAd = "DUZENLEMETARIHI", ColValue = islemDonen.DuzenlemeTarihi }, new BelmeRo.WS.Vt.KentColumn { ColAd = "DUZENLEYENKULLANICIID", ColValue = islemDonen.DuzenleyenKullaniciId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih }, new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }, new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO", ColValue = pIslem.LogIslemNo } });

                islemDonen.SetDegisenler(islemDonen.Id = idreturn.PkValue);
                islemDonen.SetDegisenler(islemDonen.IslemNo = Kent.Common.ObjeDonustur.KentLong(idreturn.UiValue));
            }

            // Runs for both new and existing rows; for a new row this is where values missing from
            // the insert column list, such as IadeAciklama, reach the table.
            cmdText = islemDonen.GetUpdate();
            VtIslem.ExecuteNonQuery(cmdText);
            // Becomes true only after ExecuteNonQuery has returned; if it throws, the exception
            // propagates and the flag stays false.
            islemDonen.KayitEdildimi = true;


            return islemDonen;
        }
    }
}
