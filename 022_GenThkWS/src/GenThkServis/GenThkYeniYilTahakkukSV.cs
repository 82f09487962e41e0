/*
 * Creates, lists, rewrites and cancels BVKTAHAKKUK number, header and detail rows for one tax item
 * (VergiKalemiId) and year. Three read methods build Oracle queries and return named DataTables in
 * Sonuc.Data, two of them with the tax item's price in Sonuc.Fiyat. Three write methods act on the
 * rows those lists describe, reporting through IslemSonuc and IslemSonucAciklama. Every public
 * method first passes pType.ServisKontrol to ServisIstekIslemCI.IstekKontrol, and each write
 * method stamps the rows it touches with a LogIslemNo made from DateTime.Now.Ticks, plus the
 * caller's user and system date. Headers written by YeniYilTahakkukIslemi carry YENIYILTAHAKKUK =
 * 1, and TahakkukDuzenleme and IptalEdilecekler filter on that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GenThk.Lib.CInterface;
using BireyKurum.Lib.CLib;
using Kent.Common;
using BelmeRo.WS.Vt;
using BireyKurum.WS.CIslem;
using BelmeRo.WS.CIslem;
using BelmeRo.Lib.Vt;
using Oracle.DataAccess.Client;
using System.Transactions;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;
using SabitTanitimlar.WS.CIslem;

namespace GenThk.WS.GenThkServis
{
    /// <summary>
    /// The class has no fields, so every call depends only on its pType argument and the database.
    /// Each method except VergiKalemiOkuKey builds and returns a fresh object of the same type it
    /// receives.
    /// </summary>
    public class GenThkYeniYilTahakkukSV : GenThk.Lib.CInterface.IGenThkYeniYilTahakkukSV
    {
        /// <summary>
        /// Looks up one tax item by pType.VergiKalemi.Kodu through SbtVergiKalemiCI.OkuKey. The
        /// surrounding SbtVergiKalemiType only holds the result, and only its VergiKalemi is
        /// returned. pType.VergiKalemi must be set, because its Kodu is read directly.
        /// </summary>
        public SbtVergiKalemiCL VergiKalemiOkuKey(SbtVergiKalemiType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            SbtVergiKalemiType Sonuc = new SbtVergiKalemiType();
            Sonuc.VergiKalemi = new SbtVergiKalemiCI().OkuKey(pType.VergiKalemi.Kodu);
            return Sonuc.VergiKalemi;
        }
        /// <summary>
        /// Lists the declarations that were charged on this tax item in the year before IslemYili
        /// but show no open amount on it in IslemYili, with one row each carrying the register code
        /// and name. Sonuc.Fiyat gets the tax item's price for IslemYili. The placeholders are {0}
        /// = VergiKalemiId, {1} = IslemYili - 1 and {2} = IslemYili, so for an IslemYili of Y the
        /// headers come from Y - 1 and the open-amount check uses Y.
        /// </summary>
        public GenThkYeniYilTahakkukType YeniYilTahakkukListe(GenThkYeniYilTahakkukType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GenThkYeniYilTahakkukType Sonuc = new GenThkYeniYilTahakkukType();

            string Sorgu = "";
            // UYGUNBEYAN collects the declarations whose detail view shows TOPLAM above
            // IPTALTOPLAM for this tax item in IslemYili. BEYANLAR keeps previous-year headers
            // that have at least one detail on the tax item (the J join must match) and whose
            // declaration has BEYANTIPI above 50. Through U.BVKBEYANID IS NULL it also drops any
            // declaration found in UYGUNBEYAN. SICILLER then adds each declaration's register id,
            // order and type, and the final join keeps only rows whose register id is above zero.
            Sorgu = string.Format(@"WITH UYGUNBEYAN AS (SELECT BVKBEYANID 
                                                            FROM V_BVKTAHAKKUKDETAY 

                                                            WHERE YILI={2}
                                                            AND SBTVERGIKALEMIID={0}
                                                            AND TOPLAM-IPTALTOPLAM>0),
                                    BEYANLAR AS
                                    (SELECT DISTINCT(TB.BVKBEYANID) AS BVKBEYANID

                                    FROM BVKTAHAKKUKBASLIK TB
                                    LEFT JOIN (SELECT DISTINCT(BVKTAHAKKUKBASLIKID) AS BVKTAHAKKUKBASLIKID

                                    FROM BVKTAHAKKUKDETAY TD 

                                    WHERE TD.SBTVERGIKALEMIID={0} ) J ON J.BVKTAHAKKUKBASLIKID = TB.ID
                                    LEFT JOIN UYGUNBEYAN U ON U.BVKBEYANID=TB.BVKBEYANID
                                    LEFT JOIN BVKBEYAN B ON B.ID=TB.BVKBEYANID

                                    WHERE J.BVKTAHAKKUKBASLIKID IS NOT NULL AND B.BEYANTIPI>50 AND U.BVKBEYANID IS NULL AND TB.YILI={1}) ,
                
                                    SICILLER AS 
                                    (
                                        SELECT BEY.BVKSICILID,B.BVKBEYANID,BEY.SICILBEYANSIRA,BEY.BEYANTIPI
                                        FROM BEYANLAR B
                                        LEFT JOIN BVKBEYAN BEY ON BEY.ID=B.BVKBEYANID
                                    )

                SELECT SIC.BVKBEYANID,SIC.SICILBEYANSIRA,FN_BVKBEYANTIPIADI(SIC.BEYANTIPI) AS BEYANTIPI,
                S.ADI||' '||S.SOYADI AS ADSOYAD, S.KODU AS SICILKODU,S.ID AS BVKSICILID

                FROM SICILLER SIC
                LEFT JOIN BVKSICIL S ON S.ID=SIC.BVKSICILID 
                WHERE S.ID > 0 ", SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId), SqlVtIslem.SqlKolonEkle(pType.IslemYili - 1), SqlVtIslem.SqlKolonEkle(pType.IslemYili));

            // A bound of zero or less leaves that side unlimited. Both limits are inclusive, so
            // BslSicilKodu 100 with BtsSicilKodu 200 keeps codes 100 through 200. The conditions
            // can start with AND because the base statement already ends in WHERE S.ID > 0.
            if (pType.BslSicilKodu > 0)
            {
                Sorgu += @" AND S.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                Sorgu += @" AND S.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            // ORDER BY is appended after the optional range filters so it stays the last clause of
            // the statement.
            Sorgu += " ORDER BY S.KODU, BEYANTIPI, SICILBEYANSIRA";
            DataTable Data = VtIslem.ExecuteReader(Sorgu);
            // The table name lets the caller pick this result out of Sonuc.Data. TahakkukDuzenleme
            // and IptalEdilecekler name their tables the same way.
            Data.TableName = "YENIYILTAHAKKUK";
            Sonuc.Data.Tables.Add(Data);

            // Sonuc.Fiyat is VERGIFIYATI for the same tax item and IslemYili, read as a scalar and
            // converted through ObjeDonustur.KentDecimal.
            Sorgu = string.Format("select VERGIFIYATI from SBTVERGIKALEMIFIYATLARI where SBTVERGIKALEMIID={0} and yili={1}", SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId), SqlVtIslem.SqlKolonEkle(pType.IslemYili));
            Sonuc.Fiyat = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(Sorgu));
            return Sonuc;
        }
        /// <summary>
        /// Writes one number row, one header flagged YENIYILTAHAKKUK = 1 for pType.BeyanId, and a
        /// detail row for each qualifying entry of pType.TahakkukDetayList, all sharing one
        /// LogIslemNo. Checks run before anything is written. A missing declaration or an invalid
        /// TahakkukTarihi ends the call with a message. A list without a single qualifying entry
        /// ends it with IslemSonuc false.
        /// </summary>
        public GenThkYeniYilTahakkukType YeniYilTahakkukIslemi(GenThkYeniYilTahakkukType pType)
        {
            GenThkYeniYilTahakkukType Sonuc = new GenThkYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Tick count of the current local time as text. The same value goes into LOGISLEMNO of
            // the number row, the header and every detail row written by this call.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);


            // With BeyanId zero or less, or an empty list, nothing is checked or written and the
            // freshly built Sonuc is returned with its defaults. TahakkukDetayList must not be
            // null, because its Count is read here.
            if (pType.BeyanId > 0 && pType.TahakkukDetayList.Count > 0)
            {
                // Starts as the completion text. Only an entry skipped in the insert loop replaces
                // it.
                string IslemSonucAciklama = "İşlem Tamamlandı!";

                //işlem bilgileri standart alanlara yükleniyor
                foreach (BvkTahakkukDetayCL tDetay in pType.TahakkukDetayList)
                {
                    // SetDegisenler receives the value of the assignment expression, so each such
                    // call both sets the property and passes that same value on. The idiom repeats
                    // for every field set in this class.
                    tDetay.SetDegisenler(tDetay.LogIslemNo = LogIslemNo);
                }

                if (pType.TahakkukDetayList.Count <= 0)
                {
                    IslemSonucAciklama = "Tahakkuk detay kayıtları mevcut değil(BvkTahakkukCI_TahakkukKayit)";
                    Sonuc.IslemSonuc = true;
                    Sonuc.IslemSonucAciklama = IslemSonucAciklama;
                    return Sonuc;
                }

                BvkBeyanCL tBeyan;
                // The declaration must exist. When KayitVarmi is false the call ends with a
                // message and IslemSonuc true, before any row is written.
                tBeyan = new BvkBeyanCI().OkuId(pType.BeyanId);
                if (!tBeyan.KayitVarmi)
                {
                    IslemSonucAciklama = "Beyan Id nosu tanımlı değil(BvkTahakkukCI_TahakkukKayit)";
                    Sonuc.IslemSonuc = true;
                    Sonuc.IslemSonucAciklama = IslemSonucAciklama;
                    return Sonuc;
                }
                // TahakkukTarihi must be a valid date, because the year used for the number and
                // header rows and the header's TAHAKKUKTARIHI are both derived from it below.
                if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi))
                {
                    IslemSonucAciklama = "Tahakkuk tarihi tanımlı değil(BvkTahakkukCI_TahakkukKayit)";
                    Sonuc.IslemSonuc = true;
                    Sonuc.IslemSonucAciklama = IslemSonucAciklama;
                    return Sonuc;
                }
                // At least one entry must pass the test the insert loop applies: Id converting to
                // 0, Toplam above zero, a valid VadeTarihi and VergiKalemiId above zero. A list
                // whose only entry has Toplam 0, or already carries an Id, fails here. This is the
                // one place in the method that sets IslemSonuc to false.
                if (!pType.TahakkukDetayList.Any(d => ObjeDonustur.KentLong(d.Id) == 0 && ObjeDonustur.KentDecimal(d.Toplam) > 0 && ObjeDonustur.KentIsDate(d.VadeTarihi) && d.VergiKalemiId > 0))
                {
                    IslemSonucAciklama = "Tahakkuk Yapılamadı! (Bilgiler Hatalı!)";
                    Sonuc.IslemSonuc = false;
                    Sonuc.IslemSonucAciklama = IslemSonucAciklama;
                    return Sonuc;
                }

                string Sorgu = "";

                //================================================================
                //Tahakkuk No tablosuna kayıt
                //================================================================
                int Yili = ObjeDonustur.KentDateYil(pType.TahakkukTarihi);

                BvkTahakkukNoCL tTahakkukNo = new BvkTahakkukNoCL();

                // The next number for this ModulKodu and the year of TahakkukTarihi, not
                // IslemYili. If TahakkukNoSonTahakkukNo returns 41, the insert is asked for 42.
                long TahakkukNo = new BvkTahakkukCI().TahakkukNoSonTahakkukNo(pType.ModulKodu, Yili) + 1;

                KentIdReturn tRetVal = new KentIdReturn();
                // IdArttirKeyArttir inserts the number row with the key columns and the audit columns. PkValue
                // is the new row's ID, and UiValue is the number as stored, which is kept in place
                // of the locally computed one.
                tRetVal = VtIslem.VtDorlezaId("BVKTAHAKKUKNO"
                                                , new KentColumn { ColAd = "ID", ColValue = 0 }
                                                , KentIdIslemTuru.IdArttirKeyArttir
                                                , new List<KentColumn>
                                                {
                                                    new KentColumn{ColAd= "MODULKODU" , ColValue = pType.ModulKodu },
                                                    new KentColumn{ColAd= "YILI" , ColValue = Yili },
                                                    new KentColumn{ColAd= "TAHAKKUKNO" , ColValue = TahakkukNo },
                                                }
                                                , new List<KentColumn>
                                                {
                                                    new KentColumn{ColAd= "ILKKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "ILKKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "SONKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "SONKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "LINKID" , ColValue = pType.ServisKontrol.LinkNo},
                                                    new KentColumn{ColAd= "LOGISLEMNO" , ColValue = LogIslemNo},
                                                }
                                                );
                // The local object mirrors the inserted number row. Its Id becomes the header's
                // BVKTAHAKKUKNOID, which case 0 of YeniYilTahakkukIptalIslemi reads back to delete
                // this row.
                tTahakkukNo.SetDegisenler(tTahakkukNo.Id = tRetVal.PkValue);
                tTahakkukNo.SetDegisenler(tTahakkukNo.ModulKodu = pType.ModulKodu);
                tTahakkukNo.SetDegisenler(tTahakkukNo.Yili = Yili);
                tTahakkukNo.SetDegisenler(tTahakkukNo.TahakkukNo = ObjeDonustur.KentLong(tRetVal.UiValue));

                //================================================================
                //Tahakkuk başlığına kayıt
                //================================================================
                BvkTahakkukBaslikCL tTahakkukBaslik = new BvkTahakkukBaslikCL();
                tTahakkukBaslik = new BvkTahakkukBaslikCL();
                // These fields mirror the column list passed to the header insert below. The
                // object is not saved in this method, and its Id is filled from the insert result.
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.Id = 0);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.Yili = Yili);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.TahakkukNoId = tTahakkukNo.Id);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.BeyanId = pType.BeyanId);
                // YENIYILTAHAKKUK = 1 is the flag that TahakkukDuzenleme and IptalEdilecekler
                // require on a header before listing it.
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.YeniYilTahakkuk = 1);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.TahakkukTarihi = ObjeDonustur.KentDate(pType.TahakkukTarihi));
                // IslemTarihi comes from ServisKontrol.Tarih, the audit dates from
                // ServisKontrol.SistemTarih, and VtTarihi from VtIslem.VtOracleTarih(), so one
                // header carries three different date sources.
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.IslemTarihi = ObjeDonustur.KentDate(pType.ServisKontrol.Tarih));
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.VtTarihi = VtIslem.VtOracleTarih());
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.LogIslemNo = LogIslemNo);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.LinkId = pType.ServisKontrol.LinkNo);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.IlkKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.IlkKayitTarihi = pType.ServisKontrol.SistemTarih);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.SonKayitTarihi = pType.ServisKontrol.SistemTarih);
                // KayitEdildimi stays false until the insert below has returned an Id.
                tTahakkukBaslik.KayitEdildimi = false;

                // IdArttirKeyYok asks only for an ID, with no key columns. The detail rows use the
                // returned PkValue as their header ID.
                tRetVal = VtIslem.VtDorlezaId("BVKTAHAKKUKBASLIK"
                                                , new KentColumn { ColAd = "ID", ColValue = 0 }
                                                , KentIdIslemTuru.IdArttirKeyYok
                                                , null
                                                , new List<KentColumn>
                                                {
                                                    new KentColumn{ColAd= "YILI" , ColValue = Yili },
                                                    new KentColumn{ColAd= "YENIYILTAHAKKUK" , ColValue = 1 },
                                                    new KentColumn{ColAd= "BVKTAHAKKUKNOID" , ColValue = tTahakkukNo.Id },
                                                    new KentColumn{ColAd= "BVKBEYANID" , ColValue = pType.BeyanId },
                                                    new KentColumn{ColAd= "TAHAKKUKTARIHI" , ColValue = ObjeDonustur.KentDate(pType.TahakkukTarihi)},
                                                    new KentColumn{ColAd= "ISLEMTARIHI" , ColValue =  ObjeDonustur.KentDate(pType.ServisKontrol.Tarih)},
                                                    new KentColumn{ColAd= "VTTARIHI" , ColValue = VtIslem.VtOracleTarih()},
                                                    new KentColumn{ColAd= "ILKKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "ILKKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "SONKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "SONKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "LINKID" , ColValue = pType.ServisKontrol.LinkNo},
                                                    new KentColumn{ColAd= "LOGISLEMNO" , ColValue = LogIslemNo},
                                                }
                                                );
                // Every detail row links to this Id. The loop tests for a value above zero for
                // each entry.
                tTahakkukBaslik.SetDegisenler(tTahakkukBaslik.Id = tRetVal.PkValue);
                tTahakkukBaslik.KayitEdildimi = true;


                //================================================================
                //Tahakkuk detayları
                //================================================================


                BvkTahakkukDetayCL tTahakkukDetay = new BvkTahakkukDetayCL();
                // Each entry is written only when it passes the same test as the earlier Any
                // check. A failing entry is skipped and replaces the message with the error text,
                // but the loop goes on, so entries before and after it are still written.
                foreach (BvkTahakkukDetayCL t in pType.TahakkukDetayList)
                {
                    // tTahakkukBaslik.Id > 0 is part of every entry's test, so a header Id of zero
                    // would skip all entries.
                    if (ObjeDonustur.KentLong(t.Id) == 0 && ObjeDonustur.KentDecimal(t.Toplam) > 0 && ObjeDonustur.KentIsDate(t.VadeTarihi) && tTahakkukBaslik.Id > 0 && t.VergiKalemiId > 0)
                    {
                        // A fresh object for each entry keeps the fields set for one row out of
                        // the next row's update.
                        tTahakkukDetay = new BvkTahakkukDetayCL();
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.TahakkukBaslikId = tTahakkukBaslik.Id);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.VergiKalemiId = t.VergiKalemiId);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.VadeTarihi = t.VadeTarihi);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.BeyanAltSira = t.BeyanAltSira);
                        // The next TAHAKKUKSIRA for this header, tax item and due date, so a last
                        // value of 2 gives 3. The value actually stored comes back as UiValue and
                        // replaces it on the object.
                        long altSira = new BvkTahakkukCI().TahakkukDetaySonSiraNo(tTahakkukDetay.TahakkukBaslikId, tTahakkukDetay.VergiKalemiId,
                            tTahakkukDetay.VadeTarihi) + 1;
                        // Insertion happens in two steps. IdArttirKeyArttir creates the row with its key and
                        // audit columns, then GetUpdate fills in the amounts on that same row.
                        tRetVal = VtIslem.VtDorlezaId("BVKTAHAKKUKDETAY"
                                                , new KentColumn { ColAd = "ID", ColValue = 0 }
                                                , KentIdIslemTuru.IdArttirKeyArttir
                                                , new List<KentColumn>
                                                {
                                                    new KentColumn{ColAd= "BVKTAHAKKUKBASLIKID" , ColValue = tTahakkukBaslik.Id },
                                                    new KentColumn{ColAd= "SBTVERGIKALEMIID" , ColValue = t.VergiKalemiId },
                                                    new KentColumn{ColAd= "VADETARIHI" , ColValue = t.VadeTarihi},
                                                    new KentColumn{ColAd= "BEYANALTSIRA" , ColValue =  t.BeyanAltSira},
                                                    new KentColumn{ColAd= "TAHAKKUKSIRA" , ColValue = altSira},
                                                }
                                                , new List<KentColumn>
                                                {
                                                    new KentColumn{ColAd= "YILI" , ColValue = t.Yili},
                                                    new KentColumn{ColAd= "ILKKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "ILKKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "SONKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "SONKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "LOGISLEMNO" , ColValue = LogIslemNo},
                                                }
                                                );
                        // Id comes from the insert, so the update built below applies to the row
                        // just created.
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Id = tRetVal.PkValue);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.TahakkukSira = ObjeDonustur.KentLong(tRetVal.UiValue));
                        // The insert already wrote the ILKKAYIT audit columns. These two names go
                        // to SetDegisenlerBosalt before the update is built from the object.
                        tTahakkukDetay.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                        tTahakkukDetay.SetDegisenlerBosalt("ILKKAYITTARIHI");
                        // The amount fields are copied from the entry as given. Nothing here
                        // computes them or checks them against each other, apart from Toplam
                        // having passed the test above.
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Yili = t.Yili);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Donem = t.Donem);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.DonemSira = t.DonemSira);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.TaksitNo = t.TaksitNo);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Carpan = t.Carpan);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Bolen = t.Bolen);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Matrah = t.Matrah);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Muafiyet = t.Muafiyet);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.NetMatrah = t.NetMatrah);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Vergi = t.Vergi);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Tutar = t.Tutar);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Kdv = t.Kdv);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.Toplam = t.Toplam);


                        // The three optional link ids are set only when positive. Otherwise they
                        // are never passed to SetDegisenler.
                        if (t.TahakkukTecilBaslikId > 0)
                        {
                            tTahakkukDetay.SetDegisenler(tTahakkukDetay.TahakkukTecilBaslikId = t.TahakkukTecilBaslikId);
                        }
                        if (t.TahakkukTecilBaslikIdIptGel > 0)
                        {
                            tTahakkukDetay.SetDegisenler(tTahakkukDetay.TahakkukTecilBaslikIdIptGel = t.TahakkukTecilBaslikIdIptGel);
                        }
                        if (t.SuEndexId > 0)
                        {
                            tTahakkukDetay.SetDegisenler(tTahakkukDetay.SuEndexId = t.SuEndexId);
                        }

                        // LogIslemNo is set again to the same value the insert wrote into
                        // LOGISLEMNO. The link and last-record fields follow.
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.LogIslemNo = LogIslemNo);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.LinkId = pType.ServisKontrol.LinkNo);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                        tTahakkukDetay.SetDegisenler(tTahakkukDetay.SonKayitTarihi = pType.ServisKontrol.SistemTarih);

                        // GetUpdate builds the statement from this object, whose Id is the row
                        // just inserted, and ExecuteNonQuery runs it immediately for each entry.
                        Sorgu = tTahakkukDetay.GetUpdate();
                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    else
                    {
                        IslemSonucAciklama = "Tahakkuk Yapılamadı! (Bilgiler Hatalı!)";
                    }


                }



                // IslemSonucAciklama starts with the completion text and is only ever replaced by
                // other text, so this branch is taken here. A skipped entry therefore shows only
                // in the message, while IslemSonuc is true.
                if (IslemSonucAciklama.Length > 0)
                {
                    Sonuc.IslemSonuc = true;
                    Sonuc.IslemSonucAciklama = IslemSonucAciklama;
                    return Sonuc;
                }

            }
            // Reached only when the opening check on BeyanId and the list fails.
            return Sonuc;
        }
        /// <summary>
        /// Lists flagged headers that were charged on the current database date and can still be
        /// rewritten. They need a detail on this tax item, TOPLAM above IPTALTOPLAM, TAHSILATTOPLAM
        /// zero or less, year IslemYili and BEYANTIPI above 50. Each row carries
        /// BVKTAHAKKUKBASLIKID and the header's summed TOPLAM. Sonuc.Fiyat holds the tax item's
        /// price for IslemYili.
        /// </summary>
        public GenThkYeniYilTahakkukType TahakkukDuzenleme(GenThkYeniYilTahakkukType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GenThkYeniYilTahakkukType Sonuc = new GenThkYeniYilTahakkukType();

            string Sorgu = "";
            // {2} is the database date turned into text by KentDateString and read back by TO_DATE
            // with the dd/mm/yyyy mask, so that text must follow day/month/year order. TOPLAM in
            // BEYANLAR is a correlated sum of all detail TOPLAM values of the header, for every
            // tax item. DISTINCT covers all three selected columns, so a declaration with two such
            // headers appears twice.
            Sorgu = string.Format(@"WITH BEYANLAR AS
                                    (SELECT DISTINCT(TB.BVKBEYANID) AS BVKBEYANID,TB.BVKTAHAKKUKBASLIKID,(SELECT SUM (TOPLAM) FROM BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID=TB.BVKTAHAKKUKBASLIKID) AS TOPLAM

                                    FROM V_BVKTAHAKKUKTAHSILATDETAY TB
                                    LEFT JOIN (SELECT DISTINCT(BVKTAHAKKUKBASLIKID) AS BVKTAHAKKUKBASLIKID

                                    FROM BVKTAHAKKUKDETAY TD 

                                    WHERE TD.SBTVERGIKALEMIID={0} ) J ON J.BVKTAHAKKUKBASLIKID = TB.BVKTAHAKKUKBASLIKID 
                                    LEFT JOIN BVKTAHAKKUKBASLIK BTB ON BTB.ID=TB.BVKTAHAKKUKBASLIKID

                                    WHERE J.BVKTAHAKKUKBASLIKID IS NOT NULL AND TB.BEYANTIPI>50 AND BTB.YENIYILTAHAKKUK=1 
                                    AND TOPLAM-IPTALTOPLAM>0 AND TAHSILATTOPLAM<=0 AND TB.YILI={1} AND TB.TAHAKKUKTARIHI = TO_DATE({2},'dd/mm/yyyy')) ,
                
                                    SICILLER AS 
                                    (
                                        SELECT BEY.BVKSICILID,B.BVKBEYANID,BEY.SICILBEYANSIRA,BEY.BEYANTIPI,B.BVKTAHAKKUKBASLIKID,B.TOPLAM
                                        FROM BEYANLAR B
                                        LEFT JOIN BVKBEYAN BEY ON BEY.ID=B.BVKBEYANID
                                    )

                SELECT SIC.BVKBEYANID,SIC.SICILBEYANSIRA,FN_BVKBEYANTIPIADI(SIC.BEYANTIPI) AS BEYANTIPI, SIC.BVKTAHAKKUKBASLIKID,
                S.ADI||' '||S.SOYADI AS ADSOYAD, S.KODU AS SICILKODU,S.ID AS BVKSICILID,SIC.TOPLAM

                FROM SICILLER SIC
                LEFT JOIN BVKSICIL S ON S.ID=SIC.BVKSICILID 
                WHERE S.ID > 0 ", SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId), SqlVtIslem.SqlKolonEkle(pType.IslemYili), SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDateString(VtIslem.VtOracleTarih())));

            // The register-code range works as in YeniYilTahakkukListe: inclusive, and ignored
            // when zero or less.
            if (pType.BslSicilKodu > 0)
            {
                Sorgu += @" AND S.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                Sorgu += @" AND S.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            Sorgu += " ORDER BY S.KODU, BEYANTIPI, SICILBEYANSIRA";
            DataTable Data = VtIslem.ExecuteReader(Sorgu);
            // The caller finds this result in Sonuc.Data under this name.
            Data.TableName = "TAHAKKUKDUZENLEME";
            Sonuc.Data.Tables.Add(Data);

            // Fiyat is looked up as in YeniYilTahakkukListe. TahakkukDuzenlemeIslemi writes
            // whatever pType.Fiyat it receives into the amount fields of its replacement line.
            Sorgu = string.Format("select VERGIFIYATI from SBTVERGIKALEMIFIYATLARI where SBTVERGIKALEMIID={0} and yili={1}", SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId), SqlVtIslem.SqlKolonEkle(pType.IslemYili));
            Sonuc.Fiyat = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(Sorgu));
            return Sonuc;
        }
        /// <summary>
        /// Replaces all detail rows of pType.BvkTahakkukBaslikId with one line priced at
        /// pType.Fiyat, inside one TransactionScope: the rows are stamped, then deleted, then the
        /// new line is inserted and updated. The header and number rows stay as they are. Any
        /// OracleException or failed input check disposes the scope before Complete is reached.
        /// </summary>
        public GenThkYeniYilTahakkukType TahakkukDuzenlemeIslemi(GenThkYeniYilTahakkukType pType)
        {
            GenThkYeniYilTahakkukType Sonuc = new GenThkYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            string Sorgu = "";
            string IslemSonucAciklama = "";

            // Both date checks run before the scope is opened. An invalid date returns a message
            // only, leaves IslemSonuc at its default and touches no row.
            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                Sonuc.IslemSonucAciklama = "Sistem tarihi geçerli değil";
                return Sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi))
            {
                Sonuc.IslemSonucAciklama = "Tahakkuk tarihi geçerli değil";
                return Sonuc;
            }

            // Leaving this using block by any early return below ends the scope without Complete,
            // so nothing done inside it is committed.
            using (TransactionScope transaction = new TransactionScope())
            {

                try
                {
                    // The detail rows get this call's LogIslemNo and the caller's user and system
                    // date just before they are deleted in the same scope. BvkTahakkukBaslikId is
                    // joined into the text, while the stamps go through the format placeholders.
                    Sorgu = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE BVKTAHAKKUKBASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId), SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    );
                    VtIslem.ExecuteNonQuery(Sorgu);
                }
                catch (OracleException oEx)
                {
                    // The message is the quoted table name followed by the exception as text, and
                    // IslemSonuc is set false.
                    Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKDETAY'" + ObjeDonustur.KentString(oEx);
                    Sonuc.IslemSonuc = false;
                    transaction.Dispose();
                    return Sonuc;
                }

                try
                {
                    // Deletes every detail of the header whatever its tax item. The replacement
                    // below writes a single line, for pType.VergiKalemiId only.
                    Sorgu = @"DELETE BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId);
                    VtIslem.ExecuteNonQuery(Sorgu);
                }
                catch (OracleException oEx)
                {
                    // Same handling as the stamping step. The scope is disposed, so the stamping
                    // update goes with it.
                    Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKDETAY'" + ObjeDonustur.KentString(oEx);
                    Sonuc.IslemSonuc = false;
                    transaction.Dispose();
                    return Sonuc;
                }

                KentIdReturn tRetVal = new KentIdReturn();
                BvkTahakkukDetayCL tTahakkukDetay = new BvkTahakkukDetayCL();
                // The replacement line is written only when all of these hold: the price is
                // positive, the due date is valid, and both IDs are set. If they do not, the else
                // branch disposes the scope, so the delete above is rolled back.
                if (ObjeDonustur.KentDecimal(pType.Fiyat) > 0 && ObjeDonustur.KentIsDate(pType.VadeTarihi) && pType.BvkTahakkukBaslikId > 0 && pType.VergiKalemiId > 0)
                {
                    tTahakkukDetay = new BvkTahakkukDetayCL();
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.TahakkukBaslikId = pType.BvkTahakkukBaslikId);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.VergiKalemiId = pType.VergiKalemiId);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.VadeTarihi = pType.VadeTarihi);
                    // The replacement always gets BEYANALTSIRA 1, matching the key value passed to
                    // the insert below.
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.BeyanAltSira = 1);

                    // Computed after the delete, inside the same scope, for this header, tax item
                    // and due date.
                    long altSira = new BvkTahakkukCI().TahakkukDetaySonSiraNo(tTahakkukDetay.TahakkukBaslikId, tTahakkukDetay.VergiKalemiId,
                        tTahakkukDetay.VadeTarihi) + 1;
                    tRetVal = VtIslem.VtDorlezaId("BVKTAHAKKUKDETAY"
                                        , new KentColumn { ColAd = "ID", ColValue = 0 }
                                        , KentIdIslemTuru.IdArttirKeyArttir
                                        , new List<KentColumn>
                                            {
                                                    new KentColumn{ColAd= "BVKTAHAKKUKBASLIKID" , ColValue = pType.BvkTahakkukBaslikId },
                                                    new KentColumn{ColAd= "SBTVERGIKALEMIID" , ColValue = pType.VergiKalemiId },
                                                    new KentColumn{ColAd= "VADETARIHI" , ColValue = pType.VadeTarihi},
                                                    new KentColumn{ColAd= "BEYANALTSIRA" , ColValue =  1},
                                                    new KentColumn{ColAd= "TAHAKKUKSIRA" , ColValue = altSira},
                                            }
                                        , new List<KentColumn>
                                            {
                                                    new KentColumn{ColAd= "YILI" , ColValue = ObjeDonustur.KentDateYil(pType.TahakkukTarihi)},
                                                    new KentColumn{ColAd= "ILKKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "ILKKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "SONKAYITKULLANICIID" , ColValue = pType.ServisKontrol.KullaniciId},
                                                    new KentColumn{ColAd= "SONKAYITTARIHI" , ColValue = pType.ServisKontrol.SistemTarih},
                                                    new KentColumn{ColAd= "LOGISLEMNO" , ColValue = LogIslemNo},
                                            }
                                        );
                    // Id and TahakkukSira are copied back from the insert result, as in
                    // YeniYilTahakkukIslemi.
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Id = tRetVal.PkValue);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.TahakkukSira = ObjeDonustur.KentLong(tRetVal.UiValue));
                    tTahakkukDetay.SetDegisenlerBosalt("ILKKAYITKULLANICIID");
                    tTahakkukDetay.SetDegisenlerBosalt("ILKKAYITTARIHI");
                    // The year comes from TahakkukTarihi, the same value given to YILI in the
                    // insert.
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Yili = ObjeDonustur.KentDateYil(pType.TahakkukTarihi));
                    // The replacement has a fixed shape: period 0, installment 1, multiplier and
                    // divisor 1, no exemption and no KDV. Matrah, NetMatrah, Vergi, Tutar and
                    // Toplam all equal Fiyat, so a Fiyat of 150 puts 150 in each of those five
                    // fields.
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Donem = 0);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.DonemSira = 0);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.TaksitNo = 1);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Carpan = 1);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Bolen = 1);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Matrah = pType.Fiyat);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Muafiyet = 0);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.NetMatrah = pType.Fiyat);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Vergi = pType.Fiyat);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Tutar = pType.Fiyat);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Kdv = 0);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.Toplam = pType.Fiyat);

                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.LogIslemNo = LogIslemNo);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.LinkId = pType.ServisKontrol.LinkNo);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.SonKayitKullaniciId = pType.ServisKontrol.KullaniciId);
                    tTahakkukDetay.SetDegisenler(tTahakkukDetay.SonKayitTarihi = pType.ServisKontrol.SistemTarih);

                    // An OracleException here also disposes the scope, taking the delete and the
                    // insert with it.
                    try
                    {
                        Sorgu = tTahakkukDetay.GetUpdate();
                        VtIslem.ExecuteNonQuery(Sorgu);
                    }
                    catch (OracleException oEx)
                    {
                        Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKDETAY'" + ObjeDonustur.KentString(oEx);
                        Sonuc.IslemSonuc = false;
                        transaction.Dispose();
                        return Sonuc;
                    }

                    // The success text stays in the local and reaches Sonuc only after the scope
                    // has completed and closed.
                    IslemSonucAciklama = "İşlem Tamamlandı!";
                    Sonuc.IslemSonuc = true;
                }
                else
                {
                    IslemSonucAciklama = "Tahakkuk Yapılamadı! (Bilgiler Hatalı!)";
                    Sonuc.IslemSonuc = false;
                    Sonuc.IslemSonucAciklama = IslemSonucAciklama;
                    transaction.Dispose();
                    return Sonuc;
                }
                // Complete is reached only on the success path.
                transaction.Complete();
            }

            Sonuc.IslemSonucAciklama = IslemSonucAciklama;
            return Sonuc;
        }
        /// <summary>
        /// Lists flagged headers for the tax item and IslemYili that still show an open amount and
        /// no collection, like TahakkukDuzenleme but without the restriction to the current date.
        /// Each row adds the header's TAHAKKUKTARIHI, the kind of value YeniYilTahakkukIptalIslemi
        /// takes as TahakkukTarihi. No price is looked up.
        /// </summary>
        public GenThkYeniYilTahakkukType IptalEdilecekler(GenThkYeniYilTahakkukType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GenThkYeniYilTahakkukType Sonuc = new GenThkYeniYilTahakkukType();

            string Sorgu = "";
            // Only {0} = VergiKalemiId and {1} = IslemYili are used. The joined header xx supplies
            // both TAHAKKUKTARIHI and the YENIYILTAHAKKUK flag.
            Sorgu = string.Format(@"WITH BEYANLAR AS
                                    (SELECT DISTINCT(TB.BVKBEYANID) AS BVKBEYANID,TB.BVKTAHAKKUKBASLIKID,XX.TAHAKKUKTARIHI

                                    FROM V_BVKTAHAKKUKTAHSILATDETAY TB
                                    LEFT JOIN (SELECT DISTINCT(BVKTAHAKKUKBASLIKID) AS BVKTAHAKKUKBASLIKID

                                    FROM BVKTAHAKKUKDETAY TD 

                                    WHERE TD.SBTVERGIKALEMIID={0} ) J ON J.BVKTAHAKKUKBASLIKID = TB.BVKTAHAKKUKBASLIKID
                                    left join BVKTAHAKKUKBASLIK xx on xx.id=tb.BVKTAHAKKUKBASLIKID 

                                    WHERE J.BVKTAHAKKUKBASLIKID IS NOT NULL AND TB.BEYANTIPI>50 AND TOPLAM-IPTALTOPLAM>0 AND TAHSILATTOPLAM<=0 AND TB.YILI={1} AND xx.YENIYILTAHAKKUK=1) ,
                
                                    SICILLER AS 
                                    (
                                        SELECT BEY.BVKSICILID,B.BVKBEYANID,BEY.SICILBEYANSIRA,BEY.BEYANTIPI,B.BVKTAHAKKUKBASLIKID,B.TAHAKKUKTARIHI
                                        FROM BEYANLAR B
                                        LEFT JOIN BVKBEYAN BEY ON BEY.ID=B.BVKBEYANID
                                    )

                SELECT SIC.BVKBEYANID,SIC.SICILBEYANSIRA,FN_BVKBEYANTIPIADI(SIC.BEYANTIPI) AS BEYANTIPI, SIC.BVKTAHAKKUKBASLIKID,
                S.ADI||' '||S.SOYADI AS ADSOYAD, S.KODU AS SICILKODU,S.ID AS BVKSICILID,SIC.TAHAKKUKTARIHI

                FROM SICILLER SIC
                LEFT JOIN BVKSICIL S ON S.ID=SIC.BVKSICILID 
                WHERE S.ID > 0 ", SqlVtIslem.SqlKolonEkle(pType.VergiKalemiId), SqlVtIslem.SqlKolonEkle(pType.IslemYili));

            if (pType.BslSicilKodu > 0)
            {
                Sorgu += @" AND S.KODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                Sorgu += @" AND S.KODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            Sorgu += " ORDER BY S.KODU, BEYANTIPI, SICILBEYANSIRA";
            DataTable Data = VtIslem.ExecuteReader(Sorgu);
            Data.TableName = "IPTALLER";
            Sonuc.Data.Tables.Add(Data);
            return Sonuc;
        }
       
        /// <summary>
        /// Cancels one header given by BvkTahakkukBaslikId in one of two ways. Case 0 deletes the
        /// details, the header and its number row. Case 1 leaves them in place and records a
        /// cancellation header with one cancellation detail per detail row. Each path runs in its
        /// own TransactionScope, and a failure disposes it before Complete and returns the error
        /// text.
        /// </summary>
        public GenThkYeniYilTahakkukType YeniYilTahakkukIptalIslemi(GenThkYeniYilTahakkukType pType)
        {
            GenThkYeniYilTahakkukType Sonuc = new GenThkYeniYilTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            int IptalTipi = 0;
            string LogIslemNo, Sorgu, IslemSonucAciklama;

            // LogIslemNo is taken from the local time's ticks, as in the other write methods.
            DateTime sDate = DateTime.Now;
            LogIslemNo = ObjeDonustur.KentString(sDate.Ticks);
            // Both dates are checked before either path runs. An invalid one returns a message
            // only.
            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                Sonuc.IslemSonucAciklama = "Sistem tarihi geçerli değil";
                return Sonuc;
            }
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi))
            {
                Sonuc.IslemSonucAciklama = "Tahakkuk tarihi geçerli değil";
                return Sonuc;
            }

            // IptalTipi is 1 when VtIslem.VtOracleTarih() is later than TahakkukTarihi, and 0
            // otherwise. A charge dated a day before the database date is cancelled by record, and
            // one dated a day after is deleted.
            IptalTipi = VtIslem.VtOracleTarih() > ObjeDonustur.KentDate(pType.TahakkukTarihi) ? 1 : 0;

            Sorgu = "";
            IslemSonucAciklama = "";

            switch (IptalTipi)
            {
                #region IPTAL SİLME
                // Deletes instead of recording. Each table is stamped with LogIslemNo and the
                // caller's user and date just before its rows are removed.
                case 0:
                    using (TransactionScope transaction = new TransactionScope())
                    {
                        // The number row id is read while the header still exists, because the
                        // header is where this method finds it.
                        Sorgu = @"select BVKTAHAKKUKNOID from bvktahakkukbaslik where id=" + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId);
                        long tbvktahakkuknoid = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sorgu));

                        try
                        {
                            // The order is details, then header, then number row. The details
                            // point to the header by BVKTAHAKKUKBASLIKID and the header points to
                            // the number row by BVKTAHAKKUKNOID, so each row goes before the row
                            // it points to.
                            Sorgu = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE BVKTAHAKKUKBASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId), SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                       SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    );
                            VtIslem.ExecuteNonQuery(Sorgu);
                        }
                        catch (OracleException oEx)
                        {
                            // On this path a failure does not set IslemSonuc, which keeps its
                            // default. The message alone names the table that failed.
                            Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKDETAY'" + ObjeDonustur.KentString(oEx);
                            transaction.Dispose();
                            return Sonuc;
                        }

                        try
                        {
                            // Removes every detail of the header regardless of tax item, before
                            // the header itself.
                            Sorgu = @"DELETE BVKTAHAKKUKDETAY WHERE BVKTAHAKKUKBASLIKID = " + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId);
                            VtIslem.ExecuteNonQuery(Sorgu);
                        }
                        catch (OracleException oEx)
                        {
                            Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKDETAY'" + ObjeDonustur.KentString(oEx);
                            transaction.Dispose();
                            return Sonuc;
                        }

                        try
                        {
                            Sorgu = string.Format(@"UPDATE BVKTAHAKKUKBASLIK
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId), SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    );
                            VtIslem.ExecuteNonQuery(Sorgu);
                        }
                        catch (OracleException oEx)
                        {
                            Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKBASLIK'" + ObjeDonustur.KentString(oEx);
                            transaction.Dispose();
                            return Sonuc;
                        }

                        try
                        {
                            Sorgu = @"DELETE BVKTAHAKKUKBASLIK WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId);
                            VtIslem.ExecuteNonQuery(Sorgu);
                        }
                        catch (OracleException oEx)
                        {
                            Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKBASLIK'" + ObjeDonustur.KentString(oEx);
                            transaction.Dispose();
                            return Sonuc;
                        }

                        try
                        {
                            Sorgu = string.Format(@"UPDATE BVKTAHAKKUKNO
                                                                    SET 
                                                                    LOGISLEMNO = {0},
                                                                    SONKAYITKULLANICIID = {1},
                                                                    SONKAYITTARIHI = {2}
                                                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(tbvktahakkuknoid), SqlVtIslem.SqlKolonEkle(LogIslemNo),
                                        SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    );
                            VtIslem.ExecuteNonQuery(Sorgu);
                        }
                        catch (OracleException oEx)
                        {
                            Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKNO'" + ObjeDonustur.KentString(oEx);
                            transaction.Dispose();
                            return Sonuc;
                        }
                        try
                        {
                            // The number row goes last, found by the id read at the start of this
                            // case.
                            Sorgu = @"DELETE BVKTAHAKKUKNO WHERE ID = " + SqlVtIslem.SqlKolonEkle(tbvktahakkuknoid);
                            VtIslem.ExecuteNonQuery(Sorgu);
                        }
                        catch (OracleException oEx)
                        {
                            Sonuc.IslemSonucAciklama = "'BVKTAHAKKUKNO'" + ObjeDonustur.KentString(oEx);
                            transaction.Dispose();
                            return Sonuc;
                        }
                        // Complete is reached only after all six statements have run without an
                        // OracleException.
                        transaction.Complete();
                        Sonuc.IslemSonuc = true;
                        // Appended to the empty local. It is copied into Sonuc after the switch.
                        IslemSonucAciklama += "İptal gerçekleştirildi..";
                        break;
                    }
                #endregion

                #region IPTAL KAYIT
                // Leaves the charge rows in place and writes the cancellation through
                // BvkTahakkukIptalCI: first a header, then one detail for each detail row of the
                // charged header.
                case 1:
                    using (TransactionScope transaction = new TransactionScope())
                    {

                        // Tahakkuk Detay ID sini tespit et.
                        Sorgu = @"select ID from bvktahakkukdetay where bvktahakkukbaslikid=" + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId);
                        long tvkatahakkukdetayid = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(Sorgu));

                        //tahakkuk İPTAL BAŞLIK KAYIT
                        int Yili = ObjeDonustur.KentDateYil(pType.ServisKontrol.SistemTarih);
                        DateTime? TDate;

                        // The cancellation year follows SistemTarih, not TahakkukTarihi, and
                        // selects the IslemNo series. A last number of 7 for that year gives 8.
                        long IslemNo = new BvkTahakkukIptalCI().TahakkukIptalSonIslemNo(Yili) + 1;

                        BvkTahakkukIptalBaslikCL tTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.Id = 0);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.Yili = Yili);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.IslemNo = IslemNo);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.BolumTipi = 5);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.SicilId = pType.BvkSicilId);
                        // IptalTarihi uses the database date, while DuzenlemeTarihi and OnayTarihi
                        // use SistemTarih. TDate only receives each of these values in turn.
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.IptalTarihi = TDate = ObjeDonustur.KentDate(VtIslem.VtOracleTarih()));
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.IptalAciklama = "GenThk Yeni Yıl Tahakkuk İşlemi İptali!!");
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.DuzenlemeTarihi = TDate = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.DuzenleyenKullaniciId = pType.ServisKontrol.KullaniciId);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.KayitVarmi = false);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.LogIslemNo = LogIslemNo);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.OnayTarihi = TDate = ObjeDonustur.KentDate(pType.ServisKontrol.SistemTarih));
                        // OnayDurumu and OnayKullaniciId are filled at once with the caller's
                        // user, so the header is saved with its approval fields already set.
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.OnayDurumu = 1);
                        tTahakkukIptalBaslik.SetDegisenler(tTahakkukIptalBaslik.OnayKullaniciId = pType.ServisKontrol.KullaniciId);

                        BvkTahakkukIptalBaslikCL tRetValTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
                        // The returned object, not tTahakkukIptalBaslik, supplies the Id that each
                        // cancellation detail links to, and its KayitEdildimi decides whether to
                        // go on.
                        tRetValTahakkukIptalBaslik = new BvkTahakkukIptalCI().TahakkukIptalBaslikKayit(
                                                            tTahakkukIptalBaslik
                                                            , pType.ServisKontrol
                                                        );
                        // A failed header save returns IslemSonuc false. The reason is in
                        // SonucAciklama.
                        if (!tRetValTahakkukIptalBaslik.KayitEdildimi)
                        {
                            Sonuc.IslemSonuc = false;
                            Sonuc.IslemSonucAciklama = tRetValTahakkukIptalBaslik.SonucAciklama;
                            transaction.Dispose();
                            return Sonuc;
                        }

                        //Tahakkuk İptal Detay Kayıt
                        List<BvkTahakkukIptalDetayCL> TahakkukIptalDetayList = new List<BvkTahakkukIptalDetayCL>();

                        Sorgu = @"select * from bvktahakkukdetay where bvktahakkukbaslikid=" + SqlVtIslem.SqlKolonEkle(pType.BvkTahakkukBaslikId);
                        // Amounts are taken from each detail row of the header.
                        DataTable td = VtIslem.ExecuteReader(Sorgu);

                        // Each detail row is cancelled for its whole amount. The Borc and Iptal
                        // fields both take the row's TUTAR, KDV and TOPLAM, so a row with 100, 18
                        // and 118 gives 100, 18 and 118 on both sides.
                        foreach (DataRow r in td.Rows)
                        {
                            BvkTahakkukIptalDetayCL tTahakkukIptalDetay = new BvkTahakkukIptalDetayCL();
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.Id = 0);
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.Yili = Yili);
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.TahakkukIptalBaslikId = tRetValTahakkukIptalBaslik.Id);
                            // TahakkukDetayId ties the cancellation detail to the charge detail
                            // row through that row's ID.
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.TahakkukDetayId = ObjeDonustur.KentLong(r["ID"]));
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.TahakkukAciklama = "GenThk Yeni Yıl Tahakkuk İşlemi İptali!!");
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.BorcTutar = ObjeDonustur.KentDecimal(r["TUTAR"]));
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.BorcKdv = ObjeDonustur.KentDecimal(r["KDV"]));
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.BorcToplam = ObjeDonustur.KentDecimal(r["TOPLAM"]));
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.IptalTutar = ObjeDonustur.KentDecimal(r["TUTAR"]));
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.IptalKdv = ObjeDonustur.KentDecimal(r["KDV"]));
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.IptalToplam = ObjeDonustur.KentDecimal(r["TOPLAM"]));
                            tTahakkukIptalDetay.SetDegisenler(tTahakkukIptalDetay.LogIslemNo = LogIslemNo);
                            TahakkukIptalDetayList.Add(tTahakkukIptalDetay);
                        }

                        // TahakkukIptalDetayKayit returns text. An empty string means success, and
                        // any other text is treated as the error and returned after the scope is
                        // disposed.
                        IslemSonucAciklama = new BvkTahakkukIptalCI().TahakkukIptalDetayKayit(
                                                    Yili
                                                    , tRetValTahakkukIptalBaslik.Id
                                                    , TahakkukIptalDetayList
                                                    , pType.ServisKontrol
                                                );
                        if (IslemSonucAciklama.Length > 0)
                        {
                            Sonuc.IslemSonuc = false;
                            Sonuc.IslemSonucAciklama = IslemSonucAciklama;
                            transaction.Dispose();
                            return Sonuc;
                        }


                        // Complete runs only when both the header save and the detail save have
                        // succeeded.
                        transaction.Complete();
                        Sonuc.IslemSonuc = true;
                        IslemSonucAciklama = "İptal gerçekleştirildi..";
                    }
                    break;
                #endregion
            }
            if (IslemSonucAciklama.Length <= 0)
            {
                IslemSonucAciklama = "Tahakkuk bulunamadı \n";
            }
            // Appended to whatever Sonuc.IslemSonucAciklama already holds, rather than assigned.
            Sonuc.IslemSonucAciklama += IslemSonucAciklama;
            return Sonuc;
        }
    }
}
