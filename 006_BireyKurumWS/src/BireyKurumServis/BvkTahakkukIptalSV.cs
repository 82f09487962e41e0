/*
 * Service operations for tahakkuk iptal records: reading and listing them, checking amounts,
 * saving, approving and reverting approval, plus some sicil and parameter lookups. Every public
 * method first passes the caller's ServisKontrol or request to ServisIstekIslemCI.IstekKontrol. It
 * then delegates to BvkTahakkukIptalCI, BvkSicilCI or BvkTahakkukCI, or runs SQL through VtIslem.
 * Business failures are not thrown; they come back as IslemSonuc = true with text in
 * IslemSonucAciklama. Kayit writes a header and its detail lines inside one TransactionScope.
 * KayitOnay and OnaydanGeriDon change the approval state and then recompute the balance of each
 * linked accrual detail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using Kent.Common;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkTahakkukIptalSV : IBvkTahakkukIptalSV
    {
        /// <summary>
        /// Returns only the GelirBolumTipiListe result; the incoming object is used solely for the
        /// request check.
        /// </summary>
        public SabitTanitimlar.Lib.CLib.GelirBolumListe SabitYukleme(BvkTahakkukIptalType pType)
        {
            SabitTanitimlar.Lib.CLib.GelirBolumListe rslt = new SabitTanitimlar.Lib.CLib.GelirBolumListe();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            rslt.BolumListe = (new SabitTanitimlar.Lib.CLib.GelirBolumleri()).GelirBolumTipiListe();
            return rslt;
        }
        public BvkTahakkukIptalType SonIslemNo(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The result is a fresh object with only SonIslemNosu filled, taken for the year in
            // pType.Yili.
            rslt.SonIslemNosu = (new BvkTahakkukIptalCI()).TahakkukIptalSonIslemNo(pType.Yili);
            return rslt;
        }
        /// <summary>
        /// pKomut "ID" reads the header by pType.Id, and "KEY" reads it by Yili plus IslemNosu. The
        /// header found then supplies the Id for the detail table and the SicilId for the sicil
        /// read.
        /// </summary>
        public BvkTahakkukIptalType IptalIslemOku(string pKomut, BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (pKomut == "ID")
            {
                rslt.TahakkukIptalBaslik = (new BvkTahakkukIptalCI()).TahakkukIptalBaslikOkuId(pType.Id);
            }
            if (pKomut == "KEY")
            {
                rslt.TahakkukIptalBaslik = (new BvkTahakkukIptalCI()).TahakkukIptalBaslikOkuKey(pType.Yili, pType.IslemNosu);
            }
            // Tahakkuk detayları
            DataTable dt = (new BvkTahakkukIptalCI()).TahakkukIptalDetayTable(1, rslt.TahakkukIptalBaslik.Id);
            // The detail rows are loaded with the header's Id before any existence check and are
            // added as a table to rslt.Data.
            rslt.Data.Tables.Add(dt);
            // Sicil
            if (rslt.TahakkukIptalBaslik.KayitVarmi)
            {
                // Sicil and sicilDosyaNo are filled only when the header was found. The file
                // number is read as a single value with ExecuteScalar and converted to a number
                // with KentLong.
                rslt.Sicil = (new BvkSicilCI()).OkuId(rslt.TahakkukIptalBaslik.SicilId);
                string sql = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BVKSICILID=" + SqlVtIslem.SqlKolonEkle(rslt.Sicil.Id);
                rslt.sicilDosyaNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(sql));
            }
            return rslt;
        }
        public BvkTahakkukIptalType SicilOkuId(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            rslt.Sicil = (new BvkSicilCI()).OkuId(pType.SicilId);
            // SonIslemNosu is looked up only after the sicil is confirmed, so an unknown SicilId
            // returns the sicil read result with no number set.
            if (rslt.Sicil.KayitVarmi)
                rslt.SonIslemNosu = (new BvkTahakkukIptalCI()).TahakkukIptalSonIslemNo(pType.Yili);
            return rslt;
        }
        /// <summary>
        /// Works like SicilOkuId, but finds the sicil by SicilKodu instead of by Id.
        /// </summary>
        public BvkTahakkukIptalType SicilOkuKey(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            rslt.Sicil = (new BvkSicilCI()).OkuKey(pType.SicilKodu);
            if (rslt.Sicil.KayitVarmi)
                rslt.SonIslemNosu = (new BvkTahakkukIptalCI()).TahakkukIptalSonIslemNo(pType.Yili);
            return rslt;
        }
        /// <summary>
        /// The debt rows for the criteria in pType come from BvkTahakkukIptalCI and are returned as
        /// one table in rslt.Data.
        /// </summary>
        public BvkTahakkukIptalType TahakkukBorc(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable dt = (new BvkTahakkukIptalCI()).TahakkukBorc(pType);
            rslt.Data.Tables.Add(dt);
            return rslt;
        }
        public BvkTahakkukIptalType Kayit(BvkTahakkukIptalType pType)
        {
            // One tick-count string serves as the log number for the header and for every detail
            // line saved by this call, so all rows of one save carry the same value.
            string sLogIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Sicil bilgileri kontrol ediliyor
            BvkSicilType sType = new BvkSicilType();
            // The header's SicilId must point to an existing sicil; otherwise the method returns
            // before any write.
            sType.Sicil = (new BvkSicilCI()).OkuId(pType.TahakkukIptalBaslik.SicilId);
            if (sType.Sicil.KayitVarmi == false)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = "Sicil tanımlı değil(BvkTahakkukIptal.Svc_Kayit)";
                return rslt;
            }

            // An empty or unparsable IptalTarihi stops the save before the transaction is opened.
            if (ObjeDonustur.KentIsDate(pType.TahakkukIptalBaslik.IptalTarihi) == false)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = "İptal tarihi boş geçilemez(BvkTahakkukIptal.Svc_Kayit)";
                return rslt;
            }
            // İşlem başlıyor
            using (TransactionScope tr = new TransactionScope())
            {
                // The log number is assigned and given to SetDegisenler before the header is
                // saved, so the stored header carries it.
                pType.TahakkukIptalBaslik.LogIslemNo = sLogIslemNo;
                pType.TahakkukIptalBaslik.SetDegisenler(sLogIslemNo);
                rslt.TahakkukIptalBaslik = (new BvkTahakkukIptalCI()).TahakkukIptalBaslikKayit(pType.TahakkukIptalBaslik, pType.ServisKontrol);
                // A failed header save returns the message from BvkTahakkukIptalCI. Disposing the
                // scope without Complete rolls back anything written inside it.
                if (!rslt.TahakkukIptalBaslik.KayitEdildimi)
                {
                    rslt.IslemSonuc = true;
                    rslt.IslemSonucAciklama = rslt.TahakkukIptalBaslik.SonucAciklama;
                    tr.Dispose();
                    return rslt;
                }
                // Detay bilgilerinin kaydedilmesi *******************************************************************************************
                if (pType.TahakkukIptalDetayList.Count > 0)
                {
                    // With an empty detail list, only the header is saved and committed. Otherwise
                    // each line gets the same log number before the batch save.
                    foreach (BvkTahakkukIptalDetayCL tblDetay in pType.TahakkukIptalDetayList)
                    {
                        tblDetay.LogIslemNo = sLogIslemNo;
                        tblDetay.SetDegisenler(sLogIslemNo);
                    }
                    string mesaj = "";
                    // The new header Id links the lines to the header just saved. A non-empty
                    // returned message means the detail save failed; the scope is then left
                    // without Complete, so the header insert is rolled back too.
                    mesaj = (new BvkTahakkukIptalCI()).TahakkukIptalDetayKayit(pType.Yili, rslt.TahakkukIptalBaslik.Id, pType.TahakkukIptalDetayList, pType.ServisKontrol);
                    if (mesaj.Length > 0)
                    {
                        rslt.IslemSonuc = true;
                        rslt.IslemSonucAciklama = mesaj;
                        tr.Dispose();
                        return rslt;
                    }
                }
                // Complete is reached only when the header and, if present, all details were
                // saved; the commit takes effect when the using block disposes the scope.
                tr.Complete(); // İşlemlerin aktarıldığı bölüm.
            }
            return rslt;
        }
        /// <summary>
        /// Approval is written with a fresh log number. The stored header is first read by Id to
        /// confirm that it exists, and OnayTarihi must hold a valid date.
        /// </summary>
        public BvkTahakkukIptalType KayitOnay(BvkTahakkukIptalType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.TahakkukIptalBaslik.LogIslemNo = logIslemNo;
            pType.TahakkukIptalBaslik.SetDegisenler(logIslemNo);
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkTahakkukIptalBaslikCL bvkTahakkukIptal = (new BvkTahakkukIptalCI()).TahakkukIptalBaslikOkuId(pType.TahakkukIptalBaslik.Id);
            if (!bvkTahakkukIptal.KayitVarmi)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = "Tahakkuk iptal tanımlı değil(BvkTahakkukIptal.Svc_KayitOnay)";
                return rslt;
            }

            if (ObjeDonustur.KentIsDate(pType.TahakkukIptalBaslik.OnayTarihi) == false)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = "Onay tarihi boş geçilemez(BvkTahakkukIptal.Svc_KayitOnay)";
                return rslt;
            }

            // TahakkukIptalBaslikKayitOnay stores the approval, and its KayitEdildimi decides
            // whether the balance step below runs.
            rslt.TahakkukIptalBaslik = (new BvkTahakkukIptalCI()).TahakkukIptalBaslikKayitOnay(pType.TahakkukIptalBaslik, pType.ServisKontrol);
            if (!rslt.TahakkukIptalBaslik.KayitEdildimi)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = rslt.TahakkukIptalBaslik.SonucAciklama;
                return rslt;
            }
            // Only detail rows of this header with BVKTAHAKKUKDETAYID > 0 refer to an accrual
            // detail. Each such accrual's balance is recalculated one at a time after the approval
            // is stored.
            string sql = "SELECT BVKTAHAKKUKDETAYID FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID>0 AND BVKTAHAKKUKIPTALBASLIKID=" + rslt.TahakkukIptalBaslik.Id.ToString();
            DataTable dt = VtIslem.ExecuteReader(sql);
            foreach (DataRow dr in dt.Rows)
            {
                string sonuc=(new BvkTahakkukCI()).TahakkukBakiyeHesapla(ObjeDonustur.KentDbLong(dr["BVKTAHAKKUKDETAYID"]));
            }
            return rslt;
        }
        /// <summary>
        /// Compares the requested cancel amounts with the current debt without writing anything.
        /// Every detail line is checked, so all problems are reported together in one message.
        /// </summary>
        public BvkTahakkukIptalType KayitOncesiKontrol(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string mesaj = "";
            foreach (BvkTahakkukIptalDetayCL item in pType.TahakkukIptalDetayList)
            {
                long tahakkukId = item.TahakkukDetayId;
                decimal gIptalTutar = item.BorcTutar;
                decimal gIptalKDV = item.BorcKdv;
                decimal gIptalTutarToplam = item.BorcToplam;
                decimal iptalenenTutar = item.IptalTutar;
                decimal iptalenenKDV = item.IptalKdv;
                decimal iptalenenToplam = item.IptalToplam;
                // The amounts start at 0, so a detail with no V_BVKBORC row fails the debt check
                // below.
                decimal tutar = 0, kdv = 0, toplamtutar = 0;
                string VSql = "";
                VSql += " SELECT V.BORCTUTAR, V.BORCKDV, V.BORCTOPLAM ";
                VSql += " FROM V_BVKBORC V ";
                VSql += " WHERE V.BVKTAHAKKUKDETAYID = " + SqlVtIslem.SqlKolonEkle(tahakkukId);
                DataTable htavDt = null;
                htavDt = VtIslem.ExecuteReader(VSql);
                if (htavDt.Rows.Count > 0)
                {
                    // If the view returns several rows, each pass overwrites the amounts, so the
                    // last row's values are used.
                    for (int i = 0; i < htavDt.Rows.Count; i++)
                    {
                        tutar = ObjeDonustur.KentDecimal(htavDt.Rows[i]["BORCTUTAR"]);
                        kdv = ObjeDonustur.KentDecimal(htavDt.Rows[i]["BORCKDV"]);
                        toplamtutar = ObjeDonustur.KentDecimal(htavDt.Rows[i]["BORCTOPLAM"]);
                    }
                }

                // For example, a detail whose BORCTOPLAM is 0 gets the no-debt message. The same
                // line is still checked against the total below, so it can collect both messages.
                if (tutar <= 0 || toplamtutar <= 0)
                {
                    mesaj += ObjeDonustur.KentString(tahakkukId) + " nolu tahakkukta borç bulunamadığından işlem yapılmayacaktır..\n";
                }

                // For example, a total debt of 100 with an IptalToplam of 120 adds the over-total
                // message, while an IptalToplam of 100 passes. Each message ends with a newline
                // and is appended to the others.
                if (iptalenenToplam > toplamtutar)
                {
                    mesaj += ObjeDonustur.KentString(tahakkukId) + " nolu tahakkukta iptal toplamı, toplamdan büyük olduğundan işlem yapılmayacaktır..\n";
                }

            }
            // Any message sets IslemSonuc. An empty detail list, or lines that all pass, return
            // rslt with no error set.
            if (mesaj.Length > 0)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = mesaj;
            }
            return rslt;
        }
        /// <summary>
        /// Finds the record before the given Yili and IslemNosu within BolumTipi and returns only
        /// its Id; the "KAYITONCEKI" command is interpreted by KayitKonumlan.
        /// </summary>
        public BvkTahakkukIptalType KayitKonumlanOnceki(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            rslt.Id = (new BvkTahakkukIptalCI()).KayitKonumlan("KAYITONCEKI", pType.BolumTipi, pType.Yili, pType.IslemNosu);
            return rslt;
        }
        /// <summary>
        /// Same lookup, but with "KAYITSONRAKI" for the following record.
        /// </summary>
        public BvkTahakkukIptalType KayitKonumlanSonraki(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            rslt.Id = (new BvkTahakkukIptalCI()).KayitKonumlan("KAYITSONRAKI", pType.BolumTipi, pType.Yili, pType.IslemNosu);
            return rslt;
        }
        /// <summary>
        /// İptal kaydı onaydan çıkartma
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public BvkTahakkukIptalType OnaydanGeriDon(BvkTahakkukIptalType pType)
        {
            // To revert approval, the header must exist and its OnayDurumu must be 1; any other
            // state returns an error without writing.
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkTahakkukIptalBaslikCL bvkTahakkukIptal = (new BvkTahakkukIptalCI()).TahakkukIptalBaslikOkuId(pType.TahakkukIptalBaslik.Id);
            if (!bvkTahakkukIptal.KayitVarmi)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = "Tahakkuk iptal tanımlı değil(BvkTahakkukIptal.Svc_OnaydanGeriDon)";
                return rslt;
            }

            if (bvkTahakkukIptal.OnayDurumu != 1)
            {
                rslt.IslemSonuc = true;
                rslt.IslemSonucAciklama = "Tahakkuk onaylı değil(BvkTahakkukIptal.Svc_OnaydanGeriDon)";
                return rslt;
            }
            // The update sets ONAYDURUMU back to 0, sets ONAYIPTALDURUMU to 2 and clears the
            // approval date, approver and approval database date. It also records the acting user,
            // the system date, the log number and the caller's OnayIptalAciklama.
            string sql = @"Update BVKTAHAKKUKIPTALBASLIK Set 
                                ONAYDURUMU = 0,
                                ONAYIPTALDURUMU = 2,
                                ONAYTARIHI = null,
                                ONAYLAYANKULLANICIID = null,
                                ONAYVTTARIHI = null,       
                            SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                            SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                            LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(logIslemNo) + @",
                            ONAYIPTALACIKLAMA = " + SqlVtIslem.SqlKolonEkle(pType.TahakkukIptalBaslik.OnayIptalAciklama) + @"
                            Where ID = " + SqlVtIslem.SqlKolonEkle(bvkTahakkukIptal.Id);

            VtIslem.ExecuteNonQuery(sql);
            // The header is read again after the update. The linked accrual details, chosen as in
            // KayitOnay, then have their balances recomputed.
            bvkTahakkukIptal = (new BvkTahakkukIptalCI()).TahakkukIptalBaslikOkuId(bvkTahakkukIptal.Id);
            sql = "SELECT BVKTAHAKKUKDETAYID FROM BVKTAHAKKUKIPTALDETAY WHERE BVKTAHAKKUKDETAYID>0 AND BVKTAHAKKUKIPTALBASLIKID=" + bvkTahakkukIptal.Id.ToString();
            DataTable dt = VtIslem.ExecuteReader(sql);
            foreach (DataRow dr in dt.Rows)
            {
                string sonuc=(new BvkTahakkukCI()).TahakkukBakiyeHesapla(ObjeDonustur.KentDbLong(dr["BVKTAHAKKUKDETAYID"]));
            }
            return rslt;
        }
        /// <summary>
        /// Lists cancellation headers with sicil code, a display name and a derived approval
        /// status. A filter is added only when its value is set.
        /// </summary>
        public BvkTahakkukIptalType IptalListesi(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The name is ADI plus SOYADI when MUKELLEFTIPI is 1, and UNVANI otherwise.
            // ONAYDURUMID is 0 for pending (ONAYDURUMU 0 with REDDEDILDIMI null or 0), 1 for
            // approved and 2 for rejected. Wrapping the query in an outer select lets the filters
            // refer to these derived columns.
            string sql = @"SELECT * FROM (SELECT T.ID,T.ISLEMNO,T.YILI,T.IPTALACIKLAMA,  S.KODU,    BOLUMTIPI,
                        CASE S.MUKELLEFTIPI
                        WHEN 1 THEN S.ADI||' '||S.SOYADI  
                        ELSE S.UNVANI
                        END ADSOYAD,
                        CASE  WHEN T.ONAYDURUMU=0 AND NVL(REDDEDILDIMI,0)=0 THEN 'Onay Bekliyor' 
                            WHEN T.ONAYDURUMU=1 THEN 'Onaylı' 
                            WHEN T.ONAYDURUMU=0 AND REDDEDILDIMI=1 THEN 'Red' 
                            END ONAYDURUMU,
                            
                        CASE  WHEN T.ONAYDURUMU=0 AND NVL(REDDEDILDIMI,0)=0 THEN 0
                            WHEN T.ONAYDURUMU=1 THEN 1
                            WHEN T.ONAYDURUMU=0 AND REDDEDILDIMI=1 THEN 2
                            END ONAYDURUMID
                    FROM BVKTAHAKKUKIPTALBASLIK T
                    LEFT JOIN BVKSICIL S ON S.ID=T.BVKSICILID

                    WHERE T.ID>0   ) I WHERE I.ID>0  ";
            // A SicilKodu, Yili or BolumTipi of zero or less adds no condition for that column.
            if (pType.SicilKodu > 0) sql += " AND I.KODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            if (pType.Yili > 0) sql += " AND I.YILI=" + SqlVtIslem.SqlKolonEkle(pType.Yili);
            if (pType.BolumTipi > 0) sql += " AND I.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);
            if (pType.BolumTipi > 0) sql += " AND I.BOLUMTIPI=" + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);
            // Durum is a comma list of status ids. For example, "0,2" becomes IN (0,2) and selects
            // pending and rejected records.
            if (pType.Durum.Length > 0) sql += " AND I.ONAYDURUMID IN  (" + SayiListesi(pType.Durum) + ")";

            DataTable dt = VtIslem.ExecuteReader(sql);
            // The caller finds this result inside Data by this table name.
            dt.TableName = "IPTALLISTESI";
            rslt.Data.Tables.Add(dt);

            return rslt;
        }
        #region "Düzeltme/İade işlemleri parametreleri"
        /// <summary>
        /// Returns the düzeltme/iade parameters read by BvkDuzeltmeIadeParametreCI.Oku.
        /// </summary>
        public BvkDuzeltmeIadeParametreType DuzeltmeIadeParametreOku(BvkDuzeltmeIadeParametreType pType)
        {
            BvkDuzeltmeIadeParametreType rslt = new BvkDuzeltmeIadeParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            rslt.DuzeltmeIadeParametre = (new BvkDuzeltmeIadeParametreCI()).Oku();
            return rslt;
        }
        #endregion
        /// <summary>
        /// Dispatches sicil operations by komut. The log number is stamped on the incoming sicil
        /// before dispatch, and an unrecognised command returns null rather than a result object.
        /// </summary>
        public BvkSicilType Islem(string komut, BvkSicilType pType)
        {
            string logIslemNo = ObjeDonustur.KentString(System.DateTime.Now.Ticks);
            pType.Sicil.LogIslemNo = logIslemNo;
            pType.Sicil.SetDegisenler(logIslemNo);
            BvkSicilType rslt = new BvkSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                rslt.Sicil = (new BvkSicilCI()).OkuId(pType.Sicil.Id);
                return rslt;
            }
            else if (komut == "OKUKEY")
            {
                rslt.Sicil = (new BvkSicilCI()).OkuKey(pType.Sicil.Kodu);
                return rslt;
            }
            else if (komut == "SONKOD")
            {
                // SONKOD fills only Kodu in the result, using the sicil's MukelefTipi cast to int.
                rslt.Sicil.Kodu = (new BvkSicilCI()).OkuSonKod((int)pType.Sicil.MukelefTipi);
                return rslt;
            }
            else if (komut == "KAYIT")
            {
                // KAYIT rejects a Kodu of zero or less before BvkSicilCI.Kayit is called.
                if (pType.Sicil.Kodu <= 0)
                {
                    rslt.IslemSonuc = true;
                    rslt.IslemSonucAciklama = "Sicil Kodu tanımlı değil";
                    return rslt;
                }
                rslt.Sicil = (new BvkSicilCI()).Kayit(pType.Sicil, pType.ServisKontrol);
                return rslt;
            }
            else if (komut == "SICILKODUDEGISTIR")
            {
                // The new code in aramaKodu is passed along with the current sicil.
                rslt.Sicil = (new BvkSicilCI()).SicilKoduDegistirme(pType.Sicil, pType.aramaKodu, pType.ServisKontrol);
                return rslt;
            }
            else if (komut == "IPTAL")
            {
                rslt.Sicil = (new BvkSicilCI()).Iptal(pType.Sicil, pType.ServisKontrol);
                return rslt;
            }

            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four navigation commands are passed through unchanged, with the current Kodu
                // and aramaTuru.
                rslt.Sicil = (new BvkSicilCI()).KayitKonumlan(komut, pType.Sicil.Kodu, pType.aramaTuru);
                return rslt;
            }
            return null;
        }
        /// <summary>
        /// İptal onayı listesi
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public BvkTahakkukIptalType IptalOnaylamaListesi(BvkTahakkukIptalType pType)
        {
            BvkTahakkukIptalType rslt = new BvkTahakkukIptalType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Only pending records are returned: ONAYDURUMU 0 and not rejected. The inner join to
            // IPTALTOPLAM summed per header drops headers that have no detail lines, and the inner
            // join to BVKSICIL drops headers without a sicil. BOLUMTIPIADI maps section numbers 1
            // to 10 to fixed names through DECODE; any other value gives null.
            string sql = @"SELECT B.ID,B.YILI,B.ISLEMNO,S.KODU,S.ADI||' '||S.SOYADI ISIM,B.BOLUMTIPI,DECODE(B.BOLUMTIPI,1,'Emlak',2,'Su',3,'Çtv',4,'İlan/Reklam',5,'Genel Tahakkuk',6,'Kira',7,'Yatırımlara Katılım',8,'Araç Çalışma Ruhsatı',9,'Hal',10,'Emanet')  BOLUMTIPIADI,
                            B.IPTALTARIHI,B.IPTALACIKLAMA,D.IPTALTOPLAM,B.DUZENLEYENKULLANICIID,
                            FN_SERVISKULLANICIADI(B.DUZENLEYENKULLANICIID) DUZENLEYENKULLANICIADI,B.ONAYDURUMU,B.DUZENLEMETARIHI FROM BVKTAHAKKUKIPTALBASLIK B 
                            INNER JOIN BVKSICIL S ON B.BVKSICILID=S.ID
                            INNER JOIN (SELECT BVKTAHAKKUKIPTALBASLIKID,SUM(IPTALTOPLAM) IPTALTOPLAM FROM  BVKTAHAKKUKIPTALDETAY GROUP BY BVKTAHAKKUKIPTALBASLIKID) D ON B.ID=D.BVKTAHAKKUKIPTALBASLIKID
                            WHERE B.ID > 0 AND B.ONAYDURUMU=0 AND NVL(B.REDDEDILDIMI,0)=0";
            if (pType.SicilKodu > 0) sql += " AND S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu);
            if (pType.Yili > 0) sql += " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.Yili);
            // BolumTipileri is a comma list; for example, "1,2" limits the result to the Emlak and
            // Su sections.
            if (pType.BolumTipileri.Length > 0) sql += " AND B.BOLUMTIPI IN(" + SayiListesi(pType.BolumTipileri) + ")";
            sql += "ORDER BY B.ISLEMNO";
            DataTable dt = VtIslem.ExecuteReader(sql);
            dt.TableName = "IPTALONAYLAMALISTESI";
            rslt.Data.Tables.Add(dt);

            return rslt;
        }
        /// <summary>
        /// Splits on commas, trims each part and keeps only parts that parse as long, rewritten
        /// with ToString. For example, "1, 2,x,03" gives "1,2,3", and null or empty input gives "".
        /// </summary>
        private static string SayiListesi(string pListe)
        {
            List<string> sayilar = new List<string>();
            if (string.IsNullOrEmpty(pListe)) return "";
            foreach (string parca in pListe.Split(','))
            {
                long deger;
                if (long.TryParse(parca.Trim(), out deger)) sayilar.Add(deger.ToString());
            }
            return string.Join(",", sayilar.ToArray());
        }

    }
}
