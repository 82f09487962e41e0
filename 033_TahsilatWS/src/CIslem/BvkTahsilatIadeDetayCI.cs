/*
 * Reads and saves refund detail lines in BVKTAHSILATIADEDETAY, each tied to a refund header
 * through BVKTAHSILATIADEBASLIKID and to a receipt line through BVKTAHSILATMAKBUZDETAYID. OkuId
 * maps one row into a BvkTahsilatIadeDetayCL, and DetayKayit writes a whole list of lines.
 * BvkTahsilatIadeDetayTable returns raw rows filtered by header or by receipt line.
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
    public class BvkTahsilatIadeDetayCI
    {
        /// <summary>
        /// Behaves like the header read: with no row for the id, or an id of zero or below, the
        /// returned object keeps KayitVarmi at its default.
        /// </summary>
        public Tahsilat.Lib.CLib.BvkTahsilatIadeDetayCL OkuId(Int64 id, bool pKokuneIn)
        {
            Tahsilat.Lib.CLib.BvkTahsilatIadeDetayCL islem = new Tahsilat.Lib.CLib.BvkTahsilatIadeDetayCL();
            string cmdText = "Select * FROM BVKTAHSILATIADEDETAY WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(id);

            DataTable dt = new DataTable();
            dt = VtIslem.ExecuteReader(cmdText);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    islem.KayitVarmi = true;
                    islem.SetDegisenler(islem.Id = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    islem.SetDegisenler(islem.IadeBaslikId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHSILATIADEBASLIKID"]));
                    islem.SetDegisenler(islem.MakbuzSatirNo = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["MAKBUZSATIRNO"]));
                    islem.SetDegisenler(islem.MakbuzSatirNoSayac = Kent.Common.ObjeDonustur.KentDbInt(dt.Rows[i]["MAKBUZSATIRNOSAYAC"]));
                    islem.SetDegisenler(islem.TahsilatMakbuzDetayId = Kent.Common.ObjeDonustur.KentDbLong(dt.Rows[i]["BVKTAHSILATMAKBUZDETAYID"]));
                    islem.SetDegisenler(islem.VadeTarihi = Kent.Common.ObjeDonustur.KentDbDate(dt.Rows[i]["VADETARIHI"]));
                    islem.SetDegisenler(islem.Aciklama = Kent.Common.ObjeDonustur.KentDbString(dt.Rows[i]["ACIKLAMA"]));
                    islem.SetDegisenler(islem.Tutar = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TUTAR"]));
                    islem.SetDegisenler(islem.Kdv = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["KDV"]));
                    islem.SetDegisenler(islem.Toplam = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["TOPLAM"]));
                    islem.SetDegisenler(islem.Gecikme = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["GECIKME"]));
                    islem.SetDegisenler(islem.SonucToplam = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["SONUCTOPLAM"]));
                    islem.SetDegisenler(islem.IadeTutar = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["IADETUTAR"]));
                    islem.SetDegisenler(islem.IadeKdv = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["IADEKDV"]));
                    islem.SetDegisenler(islem.IadeToplam = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["IADETOPLAM"]));
                    islem.SetDegisenler(islem.IadeGecikme = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["IADEGECIKME"]));
                    islem.SetDegisenler(islem.IadeSonucToplam = Kent.Common.ObjeDonustur.KentDbDecimal(dt.Rows[i]["IADESONUCTOPLAM"]));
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
        /// Saves each line in list order and updates the passed objects themselves: new IDs and
        /// KayitEdildimi are set on them. The returned string is always empty.
        /// </summary>
        public string DetayKayit(List<BvkTahsilatIadeDetayCL> pDetay, BelmeRo.Lib.CIstek.ServisIstek pIstek)
        {
            string sonuc = "";

            Int64 pId = 0;
            string cmdText = "";

            foreach (Tahsilat.Lib.CLib.BvkTahsilatIadeDetayCL islemDetay in pDetay)
            {
                // A new ID is allocated only when Id is 0 and IadeSonucToplam is above zero. For
                // example, a new line with IadeSonucToplam 0 gets no ID but is still passed to
                // GetUpdate below.
                if (Kent.Common.ObjeDonustur.KentLong(islemDetay.Id) == 0 && Kent.Common.ObjeDonustur.KentDecimal(islemDetay.IadeSonucToplam) > 0)
                {
                    KentIdReturn idreturn = new KentIdReturn();
                    // The key columns are the header ID, the receipt line number and its counter,
                    // which VtDorlezaId receives together with the first-save audit values from
                    // the request.
                    idreturn = VtIslem.VtDorlezaId("BVKTAHSILATIADEDETAY", new BelmeRo.WS.Vt.KentColumn { ColAd = "ID", ColValue = 0 }, KentIdIslemTuru.IdArttirKeyArttir, new List<KentColumn> { new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKTAHSILATIADEBASLIKID", ColValue = islemDetay.IadeBaslikId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "MAKBUZSATIRNO", ColValue = islemDetay.MakbuzSatirNo }, new BelmeRo.WS.Vt.KentColumn { ColAd = "MAKBUZSATIRNOSAYAC", ColValue = islemDetay.MakbuzSatirNoSayac } }, new List<KentColumn> { new BelmeRo.WS.Vt.KentColumn { ColAd = "BVKTAHSILATMAKBUZDETAYID", ColValue = islemDetay.TahsilatMakbuzDetayId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITKULLANICIID", ColValue = pIstek.KullaniciId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "ILKKAYITTARIHI", ColValue = pIstek.SistemTarih }, new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITKULLANICIID", ColValue = pIstek.KullaniciId }, new BelmeRo.WS.Vt.KentColumn { ColAd = "SONKAYITTARIHI", ColValue = pIstek.SistemTarih }, new BelmeRo.WS.Vt.KentColumn { ColAd = "LINKID", ColValue = pIstek.LinkNo }, new BelmeRo.WS.Vt.KentColumn { ColAd = "LOGISLEMNO", ColValue = islemDetay.LogIslemNo } });
                    islemDetay.SetDegisenler(islemDetay.Id = idreturn.PkValue);
                }
                // Every line is written, new or existing. If one write throws, the lines already
                // written stay written and stay marked as saved.
                cmdText = islemDetay.GetUpdate();
                VtIslem.ExecuteNonQuery(cmdText);
                islemDetay.KayitEdildimi = true;
            }

            return sonuc;
        }

        /// <summary>
        /// An islemTipi of 1 filters by refund header ID and 2 filters by receipt detail ID; any
        /// other value adds no filter and returns every row with ID &gt; 0.
        /// </summary>
        public DataTable BvkTahsilatIadeDetayTable(int islemTipi, Int64 paramd)
        {
            DataTable dt = new DataTable();

            string sql = "";
            sql = @"SELECT ID, BVKTAHSILATIADEBASLIKID, MAKBUZSATIRNO, 
               MAKBUZSATIRNOSAYAC, BVKTAHSILATMAKBUZDETAYID, ACIKLAMA, VADETARIHI,
               TUTAR, KDV, TOPLAM, 
               GECIKME, SONUCTOPLAM, IADETUTAR, 
               IADEKDV, IADETOPLAM, IADEGECIKME, 
               IADESONUCTOPLAM
            FROM BVKTAHSILATIADEDETAY TID where ID>0 ";

            if (islemTipi == 1)
            {
                sql += " AND TID.BVKTAHSILATIADEBASLIKID = " + SqlVtIslem.SqlKolonEkle(paramd);
            }
            if (islemTipi == 2)
            {
                sql += " AND TID.BVKTAHSILATMAKBUZDETAYID = " + SqlVtIslem.SqlKolonEkle(paramd);
            }
            dt = VtIslem.ExecuteReader(sql);
            // The result is always named TAHSILATIADEDETAY, whichever filter was applied.
            dt.TableName = "TAHSILATIADEDETAY";

            return dt;
        }
    }
}
