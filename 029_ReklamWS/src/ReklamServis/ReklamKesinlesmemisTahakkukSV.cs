/*
 * Serves the reklam declaration screens: it reads lookup and declaration data, saves and deletes
 * the BVKKESDETAYREKLAM declaration, its BVKKESKAPSAMREKLAM sign items and their REKLAMTHKKESDETAY
 * accrual lines, and in OnayKayit, when TebligEdildiMi is 1, copies them into BvkBeyan,
 * BvkBeyanKapsamReklam and accrual records. All methods but MesaiTarihi pass ServisKontrol to
 * ServisIstekIslemCI.IstekKontrol before reading or writing data, then build a new response
 * object. A rejected request comes back with IslemSonuc set to true and the reason in
 * IslemSonucAciklama instead of an exception. Most writes run in a TransactionScope and carry a
 * log number built from the current tick count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Transactions;
using Reklam.Lib.CInterface;
using Reklam.Lib.CLib;
using Reklam.WS.CIslem;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using BireyKurum.WS.CIslem;
using BelmeRo.Lib.CLib;
using Oracle.DataAccess.Client;
using Kent.Common;
using BireyKurum.Lib.CLib;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// Holds no fields: every method builds its own CI helper objects and works only from its
    /// argument and the database, so this class keeps nothing between calls and its methods can be
    /// called in any order.
    /// </summary>
    public class ReklamKesinlesmemisTahakkukSV : IReklamKesinlesmemisTahakkukSV
    {
        /// <summary>
        /// Hands the date to VtIslem.KentDateMesai and returns its result unchanged; the empty
        /// DateTime made first is always overwritten. Unlike the other methods it takes no
        /// ServisKontrol and makes no request check.
        /// </summary>
        public DateTime MesaiTarihi(DateTime pTarih)
        {
            DateTime _rVal = new DateTime();
            _rVal = VtIslem.KentDateMesai(pTarih);
            return _rVal;
        }
        /// <summary>
        /// Returns three tables in a fixed order: the vergi kalemi list for pType.BeyanTipi, the
        /// region list, and the regions tied to the calling user. A caller reading them by position
        /// depends on this order.
        /// </summary>
        public ReklamKesilesmemisTahakkukType SabitYukleme(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new ReklamBeyanTahakkukCI().ReklamTahakkukEkleVergiKalemiListe(pType.BeyanTipi);
            _rVal.Data.Tables.Add(dt);

            dt = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().BolgeListe(1, 0, "");
            _rVal.Data.Tables.Add(dt);

            DataTable dt2 = new BelmeRo.WS.CIslem.KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            // Renamed before it is added, so the table has a fixed name in the DataSet; Tables.Add
            // throws DuplicateNameException if a table of the same name is already there.
            dt2.TableName = "SBTBOLGEYETKI";
            _rVal.Data.Tables.Add(dt2);

            return _rVal;
        }
        /// <summary>
        /// Looks up the bagimsiz bolum by address number and the sign items already declared on it.
        /// The last declaration sequence is read only when the unit exists; the item table on the
        /// last step is read either way, with the Id of whatever object AdresNoOku returned.
        /// </summary>
        public ReklamKesilesmemisTahakkukType AdresNoOku(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            // Used only for its BolumTipi_Reklam value in the item query below.
            GelirBolumleri Sabit = new GelirBolumleri();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            if (_rVal.BagimsizBolum.KayitVarmi)
                _rVal.SonBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, pType.BeyanSekli, _rVal.BagimsizBolum.Id, 0, pType.BeyanTipi);

            DataTable dt = new BireyKurum.WS.CIslem.BvkBeyanCI().BeyanpBolumTipiBagimsizBolumId(Sabit.BolumTipi_Reklam, _rVal.BagimsizBolum.Id);
            _rVal.Data.Tables.Add(dt);

            return _rVal;
        }
        /// <summary>
        /// Reads one sicil by Id; nothing else is filled in the response.
        /// </summary>
        public ReklamKesilesmemisTahakkukType SicilOkuId(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(pType.SicilId);
            return _rVal;
        }
        /// <summary>
        /// Reads the sicil by its code, then the last BvkKesDetayReklam sequence for the region and
        /// that sicil. The sequence lookup runs even when the code matched no sicil, using the Id
        /// of the returned object.
        /// </summary>
        public ReklamKesilesmemisTahakkukType SicilOkuKey(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            _rVal.SonBeyanSira = new CIslem.BvkKesDetayReklamCI().OkuSonSira(pType.BolgeId, _rVal.Sicil.Id);

            return _rVal;
        }
        /// <summary>
        /// Returns the last sign sequence stored under pType.BeyanId together with the region's
        /// price-group table.
        /// </summary>
        public ReklamKesilesmemisTahakkukType ReklamSonSira(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rVal.SonReklamSira = new CIslem.BvkKesKapsamReklamCI().OkuSonReklamSira(pType.BeyanId);
            DataTable dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
            _rVal.Data.Tables.Add(dt);

            return _rVal;

        }
        /// <summary>
        /// Resolves the sicil code to an Id, then reads the BvkKesDetayReklam declaration of that
        /// region and sicil with the given per-sicil sequence. As in SicilOkuKey, the second read
        /// is made whether or not the code was found.
        /// </summary>
        public ReklamKesilesmemisTahakkukType SicilBeyanSira(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);
            _rVal.Reklam = new CIslem.BvkKesDetayReklamCI().SicilBeyanTipiOkuKey(pType.BolgeId, _rVal.Sicil.Id, pType.SicilBeyanSira);

            return _rVal;
        }
        /// <summary>
        /// komut picks what is read and is compared case-sensitively. "ADRESNO" only counts open
        /// declarations for the unit; "ID" reads the declaration by pType.Reklam.Id and, when it
        /// exists, loads its sicil, unit, sign items and linked BvkBeyan. Any other value reads
        /// nothing before the KayitVarmi test.
        /// </summary>
        public ReklamKesilesmemisTahakkukType ReklamBeyanOku(string komut,ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "ADRESNO")
            {
                _rVal.AcikOlanBeyanSayisi = new CIslem.ReklamBeyanTahakkukCI().ReklamBeyanAcikSayisi(pType.BolgeId, pType.BeyanSekli, pType.BagimsizBolumId,pType.BeyanTipi);
            }

            if (komut == "ID")
            {
                _rVal.Reklam = new CIslem.BvkKesDetayReklamCI().OkuId(pType.Reklam.Id);
            }

            // Returning here when no declaration was found leaves Sicil, BagimsizBolum, BeyanCL
            // and the tables unset, while an open-count set for "ADRESNO" is still returned.
            if (_rVal.Reklam.KayitVarmi == false) return _rVal;

            if (_rVal.Reklam.KayitVarmi == true)
            {
                _rVal.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(_rVal.Reklam.SicilId);
                _rVal.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(_rVal.Reklam.BagimsizBolumId);

                // Sign items of this declaration as one table, the same read KapsamReklamKayit
                // returns after a save.
                DataTable dt2 = new CIslem.BvkKesKapsamReklamCI().ReklamBeyanKapsamBeyandanOku(_rVal.Reklam.Id);
                _rVal.Data.Tables.Add(dt2);
                
                // Reklam.BeyanId is the BvkBeyan link that OnayKayit writes when TebligEdildiMi is
                // 1; ReklamBeyanKayit keeps it unchanged on later saves.
                _rVal.BeyanCL = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(_rVal.Reklam.BeyanId);
            }
            return _rVal;
        }
        /// <summary>
        /// Saves a BvkKesDetayReklam declaration after five checks made in this order: region,
        /// sicil, unit, BeyanTarihi and KabulTarihi. The first failed check returns its message and
        /// nothing is written. On success the declaration is re-read after the commit and returned.
        /// </summary>
        public ReklamKesilesmemisTahakkukType ReklamBeyanKayit(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // The tick count as a string is the log number given to the row this call saves.
            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            
            SbtBolgeCL bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BolgeId);
            // The region is checked from pType.BolgeId, while the sicil and unit checks below use
            // the Ids inside pType.Reklam.
            if (bolge.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Bölge tanımlı değil(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rVal;
            }

            if (new BireyKurum.WS.CIslem.BvkSicilCI().OkuIdVarmi(pType.Reklam.SicilId) == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Sicil tanımlı değil(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rVal;
            }

            if (new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuIdVarMi(pType.Reklam.BagimsizBolumId) == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Numarataj bağımsız bölüm, Adres No tanımlı değil(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rVal;
            }

            // KentIsDate decides whether the value counts as a date; a declaration without a valid
            // BeyanTarihi or KabulTarihi is refused here, before any write.
            if(ObjeDonustur.KentIsDate(pType.Reklam.BeyanTarihi) == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tarihi boş geçilemez(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rVal;
            }

            if (ObjeDonustur.KentIsDate(pType.Reklam.KabulTarihi) == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan kabul tarihi boş geçilemez(ReklamBeyanTahakkuk.Svc_ReklamBeyanKayit)";
                return _rVal;
            }

            using (TransactionScope scope = new TransactionScope())
            {
                // The caller's BeyanId is replaced by the one stored for this Id before saving, so
                // an edit keeps the link OnayKayit set; for an Id not yet stored it takes the
                // BeyanId of the object OkuId returns when nothing is found. The assignment inside
                // the argument both sets the property and passes the value to SetDegisenler, the
                // form used for every field set this way in this class.
                pType.Reklam.SetDegisenler(pType.Reklam.BeyanId = new CIslem.BvkKesDetayReklamCI().OkuId(pType.Reklam.Id).BeyanId);
                pType.Reklam.LogIslemNo = _LogIslemNo;

                _rVal.Reklam = new CIslem.BvkKesDetayReklamCI().Kayit(pType.Reklam, pType.ServisKontrol);
                // KayitEdildimi false means Kayit refused the row; its SonucAciklama becomes the
                // response message and the scope is disposed uncommitted.
                if (_rVal.Reklam.KayitEdildimi == false)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = _rVal.Reklam.SonucAciklama;
                    scope.Dispose();
                    return _rVal;
                }

                scope.Complete();
            }
            // Read again after the commit so the response holds the row as stored, not the object
            // Kayit returned.
            _rVal.Reklam = new CIslem.BvkKesDetayReklamCI().OkuId(_rVal.Reklam.Id);

            return _rVal;

        }
        /// <summary>
        /// Deletes one BvkKesDetayReklam declaration together with its sign items and each item's
        /// REKLAMTHKKESDETAY lines, working from the leaves up: lines, then the item, then the
        /// declaration. Each row is updated with this call's log number, user and system date just
        /// before its DELETE.
        /// </summary>
        public ReklamKesilesmemisTahakkukType BeyanIptal(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            
            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            BvkKesDetayReklamCL OkuBeyan = new CIslem.BvkKesDetayReklamCI().OkuId(pType.BvkKesDetayReklamBeyanId);

            if (OkuBeyan.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                return _rVal;
            }

            DateTime? _kabultarih = ObjeDonustur.KentDate(OkuBeyan.KabulTarihi);
            DateTime? _date = ObjeDonustur.KentDate(DateTime.Now);
            // KabulTarihi is compared with KentDate of the current time; only a match lets the
            // cancellation go on, and any other value, such as a declaration accepted yesterday,
            // returns the message below.
            if (_kabultarih != _date)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Kabul Tarihi ile Sistem Tarihi Aynı değil";
                return _rVal;
            }

            using (TransactionScope scope = new TransactionScope())
            {
                // The outer query reads the declaration row by its Id; if it returns no rows the
                // loops do nothing and Complete commits an empty transaction.
                string sql = "SELECT ID FROM BVKKESDETAYREKLAM WHERE ID= " + pType.BvkKesDetayReklamBeyanId.ToString();

                DataTable dt1 = VtIslem.ExecuteReader(sql);

                foreach (DataRow dr1 in dt1.Rows)
                {
                     // All sign items of the declaration; each one's lines are removed before the
                     // item itself.
                     sql = "SELECT ID FROM BVKKESKAPSAMREKLAM WHERE BVKKESDETAYREKLAMID= " + ObjeDonustur.KentDbLong(dr1["ID"]).ToString();

                    DataTable dt2 = VtIslem.ExecuteReader(sql);
                    foreach (DataRow dr2 in dt2.Rows)
                    {
                        // Accrual lines of one sign item; they are the innermost level and go
                        // first.
                        sql = "SELECT ID FROM REKLAMTHKKESDETAY WHERE BVKKESKAPSAMREKLAMID= " + ObjeDonustur.KentDbLong(dr2["ID"]).ToString();

                        DataTable dt3 = VtIslem.ExecuteReader(sql);

                        foreach (DataRow dr3 in dt3.Rows)
                        {

                            // Stamps the line with this call's log number and the user and system
                            // date from ServisKontrol; the DELETE below then removes it, both
                            // inside the same scope.
                            sql = string.Format(@"UPDATE REKLAMTHKKESDETAY
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(dr3["ID"])), SqlVtIslem.SqlKolonEkle(_LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                            );

                            try
                            {
                                VtIslem.ExecuteNonQuery(sql);
                            }
                            catch (Exception ex)
                            {
                                _rVal.IslemSonuc = true;
                                _rVal.IslemSonucAciklama = ex.Message;
                                // On any database error, disposing the scope without Complete
                                // rolls back every delete already done in this call. The error
                                // text is passed back with IslemSonuc set.
                                scope.Dispose();
                                return _rVal;
                            }
                            
                            // Uses the same Id formatted by SqlVtIslem.SqlKolonEkle as the UPDATE,
                            // so both statements hit one row.
                            sql = "Delete From REKLAMTHKKESDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(dr3["ID"]));
                            
                            try
                            {
                                VtIslem.ExecuteNonQuery(sql);
                            }
                            catch (Exception ex)
                            {
                                _rVal.IslemSonuc = true;
                                _rVal.IslemSonucAciklama = ex.Message;
                                scope.Dispose();
                                return _rVal;
                            }
                        }
                        // Once all its lines are gone, the sign item gets the same stamp and is
                        // deleted.
                        sql = string.Format(@"UPDATE BVKKESKAPSAMREKLAM
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(dr2["ID"])), SqlVtIslem.SqlKolonEkle(_LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                        );

                        try
                        {
                            VtIslem.ExecuteNonQuery(sql);
                        }
                        catch (Exception ex)
                        {
                            _rVal.IslemSonuc = true;
                            _rVal.IslemSonucAciklama = ex.Message;
                            scope.Dispose();
                            return _rVal;
                        }
                       
                        sql = "Delete From BVKKESKAPSAMREKLAM Where ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(dr2["ID"]));
                        try
                        {
                            VtIslem.ExecuteNonQuery(sql);
                        }
                        catch (Exception ex)
                        {
                            _rVal.IslemSonuc = true;
                            _rVal.IslemSonucAciklama = ex.Message;
                            scope.Dispose();
                            return _rVal;
                        }
                    }
                    // Last, the declaration row itself is stamped and deleted after all its items
                    // have been removed.
                    sql = string.Format(@"UPDATE BVKKESDETAYREKLAM
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(dr1["ID"])), SqlVtIslem.SqlKolonEkle(_LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                  
                    try
                    {
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Exception ex)
                    {
                        _rVal.IslemSonuc = true;
                        _rVal.IslemSonucAciklama = ex.Message;
                        scope.Dispose();
                        return _rVal;
                    }
                   
                    sql = "Delete From BVKKESDETAYREKLAM Where ID = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentDbLong(dr1["ID"]));
                    try
                    {
                        VtIslem.ExecuteNonQuery(sql);
                    }
                    catch (Exception ex)
                    {
                        _rVal.IslemSonuc = true;
                        _rVal.IslemSonucAciklama = ex.Message;
                        scope.Dispose();
                        return _rVal;
                    }
                }
                // Reached only if every statement succeeded; this commits all stamps and deletes
                // of the call at once.
                scope.Complete();
            }

            return _rVal;
        }
        /// <summary>
        /// Deletes one BVKKESKAPSAMREKLAM sign item and all its REKLAMTHKKESDETAY lines. It is
        /// allowed only when the item's BeyanTarihi equals DateTime.Now.Date; an item dated
        /// yesterday is refused with the message below.
        /// </summary>
        public ReklamKesilesmemisTahakkukType ReklamIptal(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // The Id comes from pType.kapsamReklamId with a lower-case k, while KapsamReklamOkuId
            // reads pType.KapsamReklamId.
            BvkKesKapsamReklamCL _OkuBeyan = new CIslem.BvkKesKapsamReklamCI().OkuId(pType.kapsamReklamId);
         
            if (_OkuBeyan.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rVal;
            }

            DateTime? _BeyanTarihi = ObjeDonustur.KentDate(_OkuBeyan.BeyanTarihi);
            DateTime _date = DateTime.Now.Date;
            if (_BeyanTarihi != _date)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Bu Beyan Tarhi İptal Edemezsiz  Gün İçinde Değil";
                return _rVal;
            }
            

            using (TransactionScope scope = new TransactionScope())
            {


                if (_OkuBeyan.KayitVarmi == false)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = "Kapsam Reklam Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanHesapIptal)";
                    return _rVal;
                }

               
                // Stamps the accrual lines under the sign item and the item itself with this call's
                // log number, then deletes them, the lines first.
                string sql = string.Format(@"UPDATE REKLAMTHKKESDETAY
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE BVKKESKAPSAMREKLAMID = " + SqlVtIslem.SqlKolonEkle(_OkuBeyan.Id), SqlVtIslem.SqlKolonEkle(_LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                );
                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                    // Lines are removed by their item Id in one statement, so any number of lines,
                    // including none, is handled without a loop.
                    VtIslem.ExecuteNonQuery("Delete From REKLAMTHKKESDETAY Where BVKKESKAPSAMREKLAMID = " + SqlVtIslem.SqlKolonEkle(_OkuBeyan.Id));
                }
                catch (Exception ex)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = ex.Message;
                    scope.Dispose();
                    return _rVal;
                }

                // The item row gets the same stamp and is then deleted by its Id.
                sql = string.Format(@"UPDATE BVKKESKAPSAMREKLAM
                            SET 
                            LOGISLEMNO = {0},
                            SONKAYITKULLANICIID = {1},
                            SONKAYITTARIHI = {2}
                            WHERE ID = " + SqlVtIslem.SqlKolonEkle(_OkuBeyan.Id), SqlVtIslem.SqlKolonEkle(_LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                );
                

                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Exception ex)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = ex.Message;
                    scope.Dispose();
                    return _rVal;
                }
                
                sql = "Delete From BVKKESKAPSAMREKLAM Where ID = " + SqlVtIslem.SqlKolonEkle(_OkuBeyan.Id);
               
                try
                {
                    VtIslem.ExecuteNonQuery(sql);
                }
                catch (Exception ex)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = ex.Message;
                    scope.Dispose();
                    return _rVal;
                }


                if (_rVal.Reklam.SonucAciklama.Length > 0)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = _rVal.Reklam.SonucAciklama;
                    scope.Dispose();
                    return _rVal;
                }



                scope.Complete();

            }
            return _rVal;
        }
        /// <summary>
        /// Deletes one REKLAMTHKKESDETAY line. The BvkBeyan given by pType.BeyanId and the line
        /// given by pType.Id must both exist, the line's TahakkukTarihi must be today, and
        /// BvkTahakkukDetayId must not be above 0: a line with BvkTahakkukDetayId 15 is refused.
        /// </summary>
        public ReklamKesilesmemisTahakkukType TahakkukIptal(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            BvkBeyanCL _OkuBeyan = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuId(pType.BeyanId);

            if (_OkuBeyan.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rVal;
            }

            ReklamThkKesDetayCL _TahakkukDetay = new CIslem.ReklamThkKesDetayCI().OkuId(pType.Id);

            if (_TahakkukDetay.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Tahakkuk detay Id tanımlı değil(EmlakBeyanTahakkuk.Svc_EmlakBeyanTahakkukIptal)";
                return _rVal;
            }

            DateTime? _OlusturmaTarihi = ObjeDonustur.KentDate(_TahakkukDetay.TahakkukTarihi);
            DateTime _date = DateTime.Now.Date;
            if (_OlusturmaTarihi != _date)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Bu Tahakkuk İptal Edemezsiz  Gün İçinde Değil";
                return _rVal;
            }
            if (_TahakkukDetay.BvkTahakkukDetayId > 0)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Tahakkukta Onaylanmış ";
                return _rVal;

            }

            // hata holds the SQL text about to run.
            string hata = "";
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    string sql = @"UPDATE REKLAMTHKKESDETAY
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.Id);

                    // The log number is made here from the current ticks, at the moment of the
                    // UPDATE.
                    hata = string.Format(sql, SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentString(DateTime.Now.Ticks)), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                    VtIslem.ExecuteNonQuery(hata);
                }
                catch (OracleException ex)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = ex.Message;
                    scope.Dispose();
                    return _rVal;
                }

                try
                {
                    hata = "Delete From REKLAMTHKKESDETAY Where ID = " + SqlVtIslem.SqlKolonEkle(pType.Id);
                    VtIslem.ExecuteNonQuery(hata);
                }
                catch (OracleException ex)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = ex.Message;
                    scope.Dispose();
                    return _rVal;
                }

                scope.Complete();
            }

            return _rVal;
        }
        /// <summary>
        /// Reads one sign item by pType.KapsamReklamId; only when it exists are its vergi kalemi,
        /// its accrual lines and the region's price-group table added, in that order.
        /// </summary>
        public ReklamKesilesmemisTahakkukType KapsamReklamOkuId(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.KapsamReklam = new CIslem.BvkKesKapsamReklamCI().OkuId(pType.KapsamReklamId);
            if (_rVal.KapsamReklam.KayitVarmi == true)
            {
                _rVal.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(_rVal.KapsamReklam.VergiKalemiId);

                DataTable dt = new CIslem.ReklamThkKesDetayCI().ReklamSiraTahakkukDetayOku(pType.KapsamReklamId);
                _rVal.Data.Tables.Add(dt);

                dt = new SabitTanitimlar.WS.CIslem.SbtFiyatGrubuCI().FiyatGrubuTableListe(pType.BolgeId, 1, 0, "");
                _rVal.Data.Tables.Add(dt);
            }
            return _rVal;
        }
        /// <summary>
        /// Reads the vergi kalemi for the given BeyanTipi and Id; its prices for pType.Yili and
        /// pType.FiyatGrubuId are read only when the item exists.
        /// </summary>
        public ReklamKesilesmemisTahakkukType VergiKalemiOkuId(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuId(pType.BeyanTipi, pType.VergiKalemiId);
            if (_rVal.VergiKalemi.KayitVarmi == true)
            {
                _rVal.VergiKalemiFiyatlari = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, _rVal.VergiKalemi.Id);
            }
            return _rVal;
        }
        /// <summary>
        /// Same as VergiKalemiOkuId but finds the item by code; with a BeyanId above 0 it also
        /// totals the exempt area of that declaration.
        /// </summary>
        public ReklamKesilesmemisTahakkukType VergiKalemiOkuKey(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().VergiKalemiBeyanTipineGoreOkuKey(pType.BeyanTipi, pType.VergiKalemiKodu);
            if (_rVal.VergiKalemi.KayitVarmi == true)
            {
                _rVal.VergiKalemiFiyatlari = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiFiyatlariCI().OkuKey(pType.Yili, pType.FiyatGrubuId, _rVal.VergiKalemi.Id);
            }

            if (pType.BeyanId > 0)
            {
                string strSql = "";
                // Sums MUAFALAN over the view's rows for this BvkBeyan whose BITISTARIHI is NULL,
                // so rows with an end date are left out. Example: open rows with 2 and 3.5 and an
                // ended row with 4 give 5.5.
                strSql = @" SELECT SUM(MUAFALAN) AS MUAFTOPLAM FROM V_REKLAMBEYANDAKIREKLAMLAR 
                          WHERE BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + @"                                
                                AND BITISTARIHI IS NULL";
                _rVal.AdresToplamMuafiyet = ObjeDonustur.KentDecimal(VtIslem.ExecuteScalar(strSql));
            }
         
            return _rVal;
        }
        /// <summary>
        /// Saves one sign item of a BvkKesDetayReklam declaration and, when asked, its accrual
        /// lines in the same transaction, then returns the declaration's item table and the saved
        /// item's lines. Checks run in order: region, parent declaration, BeyanTarihi,
        /// BaslamaTarihi.
        /// </summary>
        public ReklamKesilesmemisTahakkukType KapsamReklamKayit(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            SbtBolgeCL bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BolgeId);
            if (bolge.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Bölge tanımlı değil(ReklamBeyanTahakkuk.Svc_KapsamReklamKayit)";
                return _rVal;
            }


            // The parent declaration is the one named inside the item itself,
            // pType.KapsamReklam.BvkKesDetayReklamBeyanId.
            BvkKesDetayReklamCL Beyan = new CIslem.BvkKesDetayReklamCI().OkuId(pType.KapsamReklam.BvkKesDetayReklamBeyanId);
            if (Beyan.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tanımlı değil(KapsamReklam kayıt edilemez. KapsamReklam.BeyanId)";
                return _rVal;
            }

            if (ObjeDonustur.KentIsDate(pType.KapsamReklam.BeyanTarihi) == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tarihi boş geçilemez(KapsamReklam.BeyanTarihi)";
                return _rVal;
            }

            if (ObjeDonustur.KentIsDate(pType.KapsamReklam.BaslamaTarihi) == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Başlama tarihi boş geçilemez(KapsamReklam.BaslamaTarihi)";
                return _rVal;
            }
            

            using (TransactionScope scope = new TransactionScope())
            {
                // The log number set on the item here is reused for its lines below.
                pType.KapsamReklam.LogIslemNo = _LogIslemNo;

                _rVal.KapsamReklam = new CIslem.BvkKesKapsamReklamCI().Kayit(pType.KapsamReklam, pType.ServisKontrol);
                if (_rVal.KapsamReklam.KayitEdildimi == false)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = _rVal.KapsamReklam.SonucAciklama;
                    scope.Dispose();
                    return _rVal;
                }
                // Lines are saved only when the flag is set, the saved item carries a declaration
                // Id and a ReklamSira above 0, and the list has at least one entry; otherwise the
                // item alone is committed.
                if (pType.TahakkukDetayKayitEdilsinmi == true && _rVal.KapsamReklam.BvkKesDetayReklamBeyanId > 0 && _rVal.KapsamReklam.ReklamSira > 0 && pType.ReklamThkKesDetayList.Count > 0)
                {
                    string kolonlar = "";
                    foreach (ReklamThkKesDetayCL item in pType.ReklamThkKesDetayList)
                    {
                        // Each line gets the Id of the item just saved in its
                        // BvkKesDetayReklamBeyanId, and this call's log number.
                        item.SetDegisenler(item.BvkKesDetayReklamBeyanId = _rVal.KapsamReklam.Id);
                        item.SetDegisenler(item.LogIslemNo = _LogIslemNo);
                    }
                    // Kayit receives the whole request, which carries the updated
                    // ReklamThkKesDetayList; a non-empty SonucAciklama on the result means failure
                    // and undoes the item save too.
                    ReklamThkKesDetayCL thkDtlyTmpCL = new CIslem.ReklamThkKesDetayCI().Kayit(pType, pType.ServisKontrol);                   
                    if (thkDtlyTmpCL.SonucAciklama.Length > 0)
                    {
                        _rVal.IslemSonuc = true;
                        _rVal.IslemSonucAciklama = thkDtlyTmpCL.SonucAciklama;
                        scope.Dispose();
                        return _rVal;
                    }
                }
                scope.Complete();
            }

            // Read after the commit: the first table uses the declaration Id from the request, the
            // second the Id of the saved item.
            DataTable dt = new CIslem.BvkKesKapsamReklamCI().ReklamBeyanKapsamBeyandanOku(pType.KapsamReklam.BvkKesDetayReklamBeyanId);
            _rVal.Data.Tables.Add(dt);

            dt = new CIslem.ReklamThkKesDetayCI().ReklamSiraTahakkukDetayOku(_rVal.KapsamReklam.Id);
            _rVal.Data.Tables.Add(dt);

            return _rVal;
        }
        /// <summary>
        /// Settles a BvkKesDetayReklam declaration. When pType.Reklam.TebligEdildiMi is 1 it
        /// creates a BvkBeyan, its BvkBeyanDetayReklam, a BvkBeyanKapsamReklam per sign item and
        /// the accrual rows of each item, then links the declaration to the new BvkBeyan; for any
        /// other value it only stores TebligEdildiMi and TebligTarihi on the declaration. All
        /// writes share one scope, so one failure undoes them all.
        /// </summary>
        public ReklamKesilesmemisTahakkukType OnayKayit(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            SbtBolgeCL bolge = new SabitTanitimlar.WS.CIslem.SbtBolgeCI().OkuId(pType.BolgeId);
            if (bolge.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Bölge tanımlı değil(ReklamBeyanTahakkuk.Svc_KapsamReklamKayit)";
                return _rVal;
            }

         

            BvkKesDetayReklamCL Beyan = new CIslem.BvkKesDetayReklamCI().OkuId(pType.BvkKesDetayReklamBeyanId);
            if (Beyan.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tanımlı değil(KapsamReklam kayıt edilemez. KapsamReklam.BeyanId)";
                return _rVal;
            }

            // BeyanTarihi is checked on the stored declaration, not on the request.
            if (ObjeDonustur.KentIsDate(Beyan.BeyanTarihi) == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tarihi boş geçilemez(KapsamReklam.BeyanTarihi)";
                return _rVal;
            }
           
            BvkBeyanCL Beyanc = new BvkBeyanCL();
            BvkBeyanDetayReklamCL Beyand = new BvkBeyanDetayReklamCL();
            // Sabit supplies only BeyanTipi_Reklam, the type used for both sequences and the new
            // BvkBeyan.
            GelirBeyanTipleri Sabit = new GelirBeyanTipleri();
            int vBeyanTipi = Sabit.BeyanTipi_Reklam;
            // Each next sequence is the last stored one plus one: if the last BvkBeyan for this
            // region, form, unit, detail code 0 and type has sequence 4, the new one gets 5; the
            // per-sicil sequence is found the same way. Both are computed before the scope opens
            // and used only when TebligEdildiMi is 1.
            long vBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(Beyan.BolgeId, Beyan.BeyanSekli,Beyan.BagimsizBolumId,0, vBeyanTipi) +1;
            long vSicilBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonSicilBeyanSira(Beyan.BolgeId, Beyan.SicilId, vBeyanTipi) + 1;

            using (TransactionScope scope = new TransactionScope())
            {
                if(pType.Reklam.TebligEdildiMi==1)
                {
                    Beyanc.SetDegisenler(Beyanc.BolgeId = Beyan.BolgeId);
                    Beyanc.SetDegisenler(Beyanc.BagimsizBolumId = Beyan.BagimsizBolumId);
                    Beyanc.SetDegisenler(Beyanc.BeyanTipi = vBeyanTipi);
                    Beyanc.SetDegisenler(Beyanc.BeyanSira = vBeyanSira);
                    Beyanc.SetDegisenler(Beyanc.SicilId = Beyan.SicilId);
                    Beyanc.SetDegisenler(Beyanc.SicilBeyanSira = vSicilBeyanSira);
                    Beyanc.SetDegisenler(Beyanc.BeyanTarihi = Beyan.BeyanTarihi);
                    Beyanc.SetDegisenler(Beyanc.KabulTarihi = Beyan.KabulTarihi);
                    Beyanc.SetDegisenler(Beyanc.BeyanSekli = Beyan.BeyanSekli);
                    Beyanc.SetDegisenler(Beyanc.BeyanVerilisSekli = Beyan.BeyanVerilisSekli);
                    Beyanc.SetDegisenler(Beyanc.Aciklama = Beyan.Aciklama);
                    // HedefId is the unit Id and DetayKod 0, the same pair AdresTasima writes when
                    // it moves a declaration.
                    Beyanc.HedefId = Beyan.BagimsizBolumId;
                    Beyanc.DetayKod = 0;
                    Beyanc.LogIslemNo = _LogIslemNo;

                    // Kayit returns the saved object, whose Id is then used for the detail, the
                    // items and the accruals.
                    Beyanc = new BireyKurum.WS.CIslem.BvkBeyanCI().Kayit(Beyanc, pType.ServisKontrol);
                    if (Beyanc.KayitEdildimi == false)
                    {
                        _rVal.IslemSonuc = true;
                        _rVal.IslemSonucAciklama = Beyanc.SonucAciklama;
                        scope.Dispose();
                        return _rVal;
                    }

                    // The detail record copies the document and inspection fields of the
                    // BvkKesDetayReklam row and hangs off the new BvkBeyan Id.
                    Beyand.SetDegisenler(Beyand.LogIslemNo = _LogIslemNo);
                    Beyand.SetDegisenler(Beyand.BeyanId = Beyanc.Id);
                    Beyand.SetDegisenler(Beyand.UygunlukBelgesiTarihi = Beyan.UygunlukBelgesiTarihi);
                    Beyand.SetDegisenler(Beyand.UygunlukBelgesiNo = Beyan.UygunlukBelgesiNo);
                    Beyand.SetDegisenler(Beyand.TutanakTarihi = Beyan.TutanakTarihi);
                    Beyand.SetDegisenler(Beyand.TutanakNo = Beyan.TutanakNo);
                    Beyand.SetDegisenler(Beyand.YerindeKontrolTarihi = Beyan.YerindeKontrolTarihi);
                    Beyand.SetDegisenler(Beyand.YerindeKontrolAciklama = Beyan.YerindeKontrolAciklama);

                    Beyand = new CIslem.BvkBeyanDetayReklamCI().Kayit(Beyand, pType.ServisKontrol);
                    if (Beyand.KayitEdildimi == false)
                    {
                        _rVal.IslemSonuc = true;
                        _rVal.IslemSonucAciklama = Beyand.SonucAciklama;
                        scope.Dispose();
                        return _rVal;
                    }

                    // Each sign item of the declaration is copied field by field to a
                    // BvkBeyanKapsamReklam under the new BvkBeyan, keeping its ReklamSira.
                    List<BvkKesKapsamReklamCL> liste = new CIslem.BvkKesKapsamReklamCI().Liste(pType.BvkKesDetayReklamBeyanId);

                    foreach (BvkKesKapsamReklamCL item in liste)
                    {
                        BvkBeyanKapsamReklamCL kapsamReklam = new BvkBeyanKapsamReklamCL();
                        kapsamReklam.SetDegisenler(kapsamReklam.BeyanId = Beyanc.Id);
                        kapsamReklam.SetDegisenler(kapsamReklam.LogIslemNo = _LogIslemNo);
                        kapsamReklam.SetDegisenler(kapsamReklam.ReklamSira = item.ReklamSira);
                        kapsamReklam.SetDegisenler(kapsamReklam.FiyatGrubuId = item.FiyatGrubuId);
                        kapsamReklam.SetDegisenler(kapsamReklam.VergiKalemiId = item.VergiKalemiId);
                        kapsamReklam.SetDegisenler(kapsamReklam.Aciklama = item.Aciklama);
                        kapsamReklam.SetDegisenler(kapsamReklam.Ebat1 = item.Ebat1);
                        kapsamReklam.SetDegisenler(kapsamReklam.Ebat2 = item.Ebat2);
                        kapsamReklam.SetDegisenler(kapsamReklam.Yon = item.Yon);
                        kapsamReklam.SetDegisenler(kapsamReklam.Adet = item.Adet);
                        kapsamReklam.SetDegisenler(kapsamReklam.HesaplananAlan = item.HesaplananAlan);
                        kapsamReklam.SetDegisenler(kapsamReklam.MuafAlan = item.MuafAlan);
                        kapsamReklam.SetDegisenler(kapsamReklam.ReklamAlani = item.ReklamAlani);
                        kapsamReklam.SetDegisenler(kapsamReklam.Yuvarlama = item.Yuvarlama);
                        kapsamReklam.SetDegisenler(kapsamReklam.ToplamAlan = item.ToplamAlan);
                        kapsamReklam.SetDegisenler(kapsamReklam.BeyanTarihi = item.BeyanTarihi);
                        kapsamReklam.SetDegisenler(kapsamReklam.BaslamaTarihi = item.BaslamaTarihi);
                        kapsamReklam.SetDegisenler(kapsamReklam.AsilisTarihi = item.AsilisTarihi);
                        kapsamReklam.SetDegisenler(kapsamReklam.BitisTarihi = item.BitisTarihi);
                        kapsamReklam.SetDegisenler(kapsamReklam.BitisNedeni = item.BitisNedeni);

                        // Each copied item is saved before its accruals; a failure on any item
                        // also undoes the BvkBeyan, the detail and the items saved before it.
                        kapsamReklam = new CIslem.BvkBeyanKapsamReklamCI().Kayit(kapsamReklam, pType.ServisKontrol);
                        if (kapsamReklam.KayitEdildimi == false)
                        {
                            _rVal.IslemSonuc = true;
                            _rVal.IslemSonucAciklama = kapsamReklam.SonucAciklama;
                            scope.Dispose();
                            return _rVal;
                        }

                        // A fresh accrual list per item: its REKLAMTHKKESDETAY lines become
                        // BvkTahakkukDetayCL rows and are saved with one TahakkukKayit call for
                        // that item.
                        List<BvkTahakkukDetayCL> TahakkukList = new List<BvkTahakkukDetayCL>();
                        List<ReklamThkKesDetayCL> ReklamThkKesDetayList = new CIslem.ReklamThkKesDetayCI().Liste(item.Id);
                        foreach (ReklamThkKesDetayCL itemtahakkuk in ReklamThkKesDetayList)
                        {
                            BvkTahakkukDetayCL BvkTahakkukDetayCL = new BvkTahakkukDetayCL();
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.VergiKalemiId = itemtahakkuk.SbtVergiKalemiId);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.VadeTarihi = itemtahakkuk.VadeTarihi);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.TahakkukSira = 0);
                            // BeyanAltSira takes the item's ReklamSira; TahakkukKartiRapor joins
                            // accruals back to sign items on exactly this pair.
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.BeyanAltSira = item.ReklamSira);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Yili = itemtahakkuk.Yili);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Donem = 0);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.DonemSira = 0);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.TaksitNo = itemtahakkuk.TaksitNo);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Matrah = itemtahakkuk.Matrah);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Carpan = itemtahakkuk.Carpan);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Bolen = itemtahakkuk.Bolen);
                            // Muafiyet is set to 0, and NetMatrah and Vergi both take the line's
                            // Matrah; Tutar, Kdv and Toplam are copied from the line.
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Muafiyet = 0);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.NetMatrah = itemtahakkuk.Matrah);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Vergi = itemtahakkuk.Matrah);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Tutar = itemtahakkuk.Tutar);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Kdv = itemtahakkuk.KdvTutari);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.Toplam = itemtahakkuk.Toplam);
                            BvkTahakkukDetayCL.SetDegisenler(BvkTahakkukDetayCL.TahakkukTecilBaslikId = 0);
                            TahakkukList.Add(BvkTahakkukDetayCL);
                        }

                        // TahakkukKayit reports failure through a non-empty returned string, which
                        // becomes the response message.
                        string sonuc = new BireyKurum.WS.CIslem.BvkTahakkukCI().TahakkukKayit(pType.ModulKodu, Beyanc.Id, pType.TahakkukTarihi, TahakkukList, pType.ServisKontrol);
                        if(sonuc.Length > 0)
                        {
                            _rVal.IslemSonuc = true;
                            _rVal.IslemSonucAciklama = sonuc;
                            scope.Dispose();
                            return _rVal;
                        }
                    }

                }
                // The link to the new BvkBeyan is written only when one was created; the
                // notification fields and log number are stored for every TebligEdildiMi value.
                if (pType.Reklam.TebligEdildiMi == 1) Beyan.SetDegisenler(Beyan.BeyanId = Beyanc.Id);
                Beyan.SetDegisenler(Beyan.TebligEdildiMi = pType.Reklam.TebligEdildiMi);
                Beyan.SetDegisenler(Beyan.TebligTarihi = pType.Reklam.TebligTarihi);
                Beyan.SetDegisenler(Beyan.LogIslemNo = _LogIslemNo);

                _rVal.Reklam = new CIslem.BvkKesDetayReklamCI().Kayit(Beyan, pType.ServisKontrol);
                if (_rVal.Reklam.KayitEdildimi == false)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = _rVal.Reklam.SonucAciklama;
                    scope.Dispose();
                    return _rVal;
                }

                scope.Complete();
            }


            return _rVal;
        }
        /// <summary>
        /// Passes the mode string "KAYITONCEKI" with region, sicil code and per-sicil sequence to
        /// KayitKonumlan and returns the declaration Id it yields. The three methods below differ
        /// from this one only in that string.
        /// </summary>
        public ReklamKesilesmemisTahakkukType KayitKonumlanOnceki(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rVal.BvkKesDetayReklamBeyanId = new CIslem.BvkKesDetayReklamCI().KayitKonumlan("KAYITONCEKI",pType.BolgeId,pType.SicilKodu,pType.SicilBeyanSira);
            return _rVal;
        }    
        /// <summary>
        /// As KayitKonumlanOnceki with the mode "KAYITSONRAKI".
        /// </summary>
        public ReklamKesilesmemisTahakkukType KayitKonumlanSonraki(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rVal.BvkKesDetayReklamBeyanId = new CIslem.BvkKesDetayReklamCI().KayitKonumlan("KAYITSONRAKI", pType.BolgeId, pType.SicilKodu, pType.SicilBeyanSira);
            return _rVal;
        }   
        /// <summary>
        /// As KayitKonumlanOnceki with the mode "SICILKAYITONCEKI".
        /// </summary>
        public ReklamKesilesmemisTahakkukType KayitKonumlanSicilOnceki(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rVal.BvkKesDetayReklamBeyanId = new CIslem.BvkKesDetayReklamCI().KayitKonumlan("SICILKAYITONCEKI", pType.BolgeId, pType.SicilKodu, pType.SicilBeyanSira);
            return _rVal;
        }    
        /// <summary>
        /// As KayitKonumlanOnceki with the mode "SICILKAYITSONRAKI".
        /// </summary>
        public ReklamKesilesmemisTahakkukType KayitKonumlanSicilSonraki(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rVal.BvkKesDetayReklamBeyanId = new CIslem.BvkKesDetayReklamCI().KayitKonumlan("SICILKAYITSONRAKI", pType.BolgeId, pType.SicilKodu, pType.SicilBeyanSira);
            return _rVal;
        }


        /// <summary>
        /// Collects, for each year from BslYili to BtsYili inclusive, the vergi kalemi's prices in
        /// the given price group and its payment plan. The item must exist, BslYili may not be
        /// below 1986 and BtsYili may not exceed 2030.
        /// </summary>
        public ReklamKesilesmemisTahakkukType TahakkukHesaplama(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.VergiKalemi = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiCI().OkuId(pType.VergiKalemiId);
            if (_rVal.VergiKalemi.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Vergi Kalemi Tanımsız";
                return _rVal;
            }

            if (pType.BslYili < 1986)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Başlangıç yılı 1986 küçük olamaz";
                return _rVal;
            }
            if (pType.BtsYili > 2030)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Bitiş yılı 2030 büyük olamaz";
                return _rVal;
            }

            // yil starts one below BslYili and is raised at the top of the body, so the body sees
            // BslYili through BtsYili: 2020 to 2022 gives 2020, 2021 and 2022. If BtsYili is below
            // BslYili the body never runs and both lists stay empty.
            for (int yil = pType.BslYili-1; yil < pType.BtsYili;)
            {
                yil++;
              
                SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL vergiKalemiFiyatlari = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiFiyatlariCL();
                vergiKalemiFiyatlari = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiFiyatlariCI().OkuKey(yil, pType.FiyatGrubuId, pType.VergiKalemiId);
                // Yili is set after the read so every entry carries its loop year whatever OkuKey
                // returned; the payment plan below is handled the same way.
                vergiKalemiFiyatlari.Yili = yil;
                _rVal.VergiKalemiFiyatlariListe.Add(vergiKalemiFiyatlari);
                
                SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL vergiKalemiOdemePlani = new SabitTanitimlar.Lib.CLib.SbtVergiKalemiOdemePlaniCL();
                vergiKalemiOdemePlani = new SabitTanitimlar.WS.CIslem.SbtVergiKalemiOdemePlaniCI().OkuKey(yil, pType.VergiKalemiId);
                vergiKalemiOdemePlani.Yili = yil;
                _rVal.VergiKalemiOdemePlaniListe.Add(vergiKalemiOdemePlani);
            }


            return _rVal;
        }
        /// <summary>
        /// Builds the accrual card: one row per accrual of BEYANTIPI 9, optionally narrowed to a
        /// sicil code and a BvkBeyan, with the matching sign item's sequence and text. The sicil is
        /// read for the response whatever the filters are.
        /// </summary>
        public ReklamKesilesmemisTahakkukType TahakkukKartiRapor(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuKey(pType.SicilKodu);

            string Sql = "";

            
            // Each filter is added only for a value above 0; with neither, the query returns every
            // row of BEYANTIPI 9.
            if (pType.SicilKodu > 0) Sql += " AND T.SICILKODU=" + SqlVtIslem.SqlKolonEkle(pType.SicilKodu) + "";
            if (pType.BeyanId > 0) Sql += " AND T.BVKBEYANID=" + SqlVtIslem.SqlKolonEkle(pType.BeyanId) + "";

            string strSql = "";
            // BAKIYE is TOPLAM minus IPTALTUTAR minus TAHSILATTOPLAM, e.g. 1000 - 100 - 600 = 300.
            // The LEFT JOIN keeps accruals with no matching sign item, whose R columns come back
            // NULL; DONEM is the four-digit year of TAHAKKUKTARIHI and ADET is 1 on every row.
            strSql = @"SELECT T.BEYANSIRA,R.REKLAMSIRA,TO_CHAR(T.TAHAKKUKTARIHI,'YYYY') DONEM,T.TAKSITNO,T.VERGIADI,R.ACIKLAMA,
                        T.TOPLAM TAHAKKUK,T.IPTALTUTAR IPTAL,T.TAHSILATTOPLAM,T.TOPLAM-T.IPTALTUTAR-T.TAHSILATTOPLAM BAKIYE,
                        FN_NUMADRES(T.NUMBAGIMSIZBOLUMID) BEYANADRES,T.NUMBAGIMSIZBOLUMID,1 ADET

                    FROM V_BVKTAHAKKUKTAHSILATDETAY T
                    LEFT JOIN BVKBEYANKAPSAMREKLAM R ON R.BVKBEYANID=T.BVKBEYANID AND T.BEYANALTSIRA=R.REKLAMSIRA

                    WHERE T.BEYANTIPI=9 " + Sql;

            // Rows are ordered by unit, then accrual date, tax name, sign sequence and
            // installment.
            strSql += " ORDER BY T.NUMBAGIMSIZBOLUMID,T.TAHAKKUKTARIHI,T.VERGIADI,R.REKLAMSIRA,T.TAKSITNO ";
            DataTable dt = VtIslem.ExecuteReader(strSql);
            dt.TableName = "TAHAKKUKKARTI";
            _rVal.Data.Tables.Add(dt);
            return _rVal;
        }
        /// <summary>
        /// Returns the stored image bytes of one BvkBeyanKapsamReklam row. With no matching row,
        /// Rows[0] throws; a NULL column gives DBNull, which the as cast turns into null.
        /// </summary>
        public ReklamGoruntuType ReklamGoruntuOku(ReklamGoruntuType pType)
        {
            ReklamGoruntuType _rVal = new ReklamGoruntuType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string Sql = "";
            Sql = "SELECT REKLAMGORUNTUSU FROM BVKBEYANKAPSAMREKLAM WHERE ID=" + SqlVtIslem.SqlKolonEkle(pType.ReklamId);
            DataTable dt = VtIslem.ExecuteReader(Sql);
            _rVal.ReklamGoruntusu = dt.Rows[0]["REKLAMGORUNTUSU"] as byte[];
            return _rVal;
        }
        /// <summary>
        /// Moves a BvkBeyan to another region with a single UPDATE and no transaction scope. The
        /// new region must differ from the current one. The declaration gets the next sequence in
        /// the target region for its own form, target, detail code and type: if the last there is 7
        /// it becomes 8. A database error is not caught and reaches the caller.
        /// </summary>
        public ReklamKesilesmemisTahakkukType BolgeDegistir(ReklamKesilesmemisTahakkukType pType)
        {
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (beyan.BolgeId == pType.BolgeId)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Seçilen Bölgeler Farklı Olmak Zorunda!";
                return _rVal;
            }
            long vBeyanSira = new BireyKurum.WS.CIslem.BvkBeyanCI().OkuSonBeyanSira(pType.BolgeId, beyan.BeyanSekli, beyan.HedefId, beyan.DetayKod, beyan.BeyanTipi) + 1;
            string Sql = "";
            Sql = @"UPDATE BVKBEYAN SET 
                     SBTBOLGEID=" + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + @",
                     BEYANSIRA=" + SqlVtIslem.SqlKolonEkle(vBeyanSira) + @",
                     SONKAYITTARIHI=" + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",
                     SONKAYITKULLANICIID=" + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",
                     LOGISLEMNO=" + SqlVtIslem.SqlKolonEkle(_LogIslemNo) + @"
                     WHERE ID=" + SqlVtIslem.SqlKolonEkle(beyan.Id);
            VtIslem.ExecuteNonQuery(Sql);
        
         return _rVal;
        }
        /// <summary>
        /// Reads a sicil branch by the sicil Id and branch code carried in pType.SicilSube.
        /// </summary>
        public ReklamKesilesmemisTahakkukType SubeKoduOku(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            _rVal.SicilSube = new BireyKurum.WS.CIslem.BvkSicilSubeCI().OkuKey(pType.SicilSube.BvkScilId, pType.SicilSube.Kodu);

            return _rVal;
        }

        /// <summary>
        /// Reads one BvkKesDetayReklam declaration with the general parameters and, when it exists,
        /// its sicil, unit and two line tables. DETAY holds lines whose tax item code is outside
        /// 101 and 102, DETAY1 those inside, with CARPAN and BOLEN added. Because of the inner
        /// joins, a line whose price group or tax item is missing appears in neither.
        /// </summary>
        public ReklamKesilesmemisTahakkukType IhbarnameOku(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // GenelParametre is read before the declaration, so it is returned even when no
            // declaration is found.
            _rVal.GenelParametre = new CIslem.ReklamGenelParametreCI().Oku();
            _rVal.Reklam = new CIslem.BvkKesDetayReklamCI().OkuId(pType.Id);
            if (_rVal.Reklam.KayitVarmi == false) return _rVal;
            if (_rVal.Reklam.KayitVarmi == true)
            {
                _rVal.Sicil = new BireyKurum.WS.CIslem.BvkSicilCI().OkuId(_rVal.Reklam.SicilId);
                _rVal.BagimsizBolum = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(_rVal.Reklam.BagimsizBolumId);

                string Sql = @"   SELECT V.EBAT1,V.EBAT2,V.HESAPLANANALAN,V.REKLAMALANI,TOPLAMALAN,FG.ADI FIYATGRUBUADI,VG.ADI VERGIADI,T.yılı,t.TAKSITNO,t.MATRAH,t.TOPLAM,T.SBTVERGIKALEMIID FROM BVKKESKAPSAMREKLAM V
                        INNER JOIN REKLAMTHKKESDETAY T ON V.ID = T.BVKKESKAPSAMREKLAMID
                      INNER JOIN  SBTFIYATGRUBU FG ON V.SBTFIYATGRUBUID=FG.ID
                      INNER JOIN SBTVERGIKALEMI VG ON T.SBTVERGIKALEMIID=VG.ID 
                       WHERE  VG.KODU NOT IN  (101,102) AND V.BVKKESDETAYREKLAMID=" + _rVal.Reklam.Id.ToString();

                DataTable dt2 = VtIslem.ExecuteReader(Sql);
                dt2.TableName = "DETAY";
                _rVal.Data.Tables.Add(dt2);

                Sql = @"   SELECT V.EBAT1,V.EBAT2,V.HESAPLANANALAN,V.REKLAMALANI,TOPLAMALAN,FG.ADI FIYATGRUBUADI,VG.ADI VERGIADI,T.yılı,t.TAKSITNO,t.MATRAH,t.TOPLAM,T.SBTVERGIKALEMIID,T.CARPAN,T.BOLEN FROM BVKKESKAPSAMREKLAM V
                        INNER JOIN REKLAMTHKKESDETAY T ON V.ID = T.BVKKESKAPSAMREKLAMID
                      INNER JOIN  SBTFIYATGRUBU FG ON V.SBTFIYATGRUBUID=FG.ID
                      INNER JOIN SBTVERGIKALEMI VG ON T.SBTVERGIKALEMIID=VG.ID 
                       WHERE  VG.KODU IN  (101,102) AND V.BVKKESDETAYREKLAMID=" + _rVal.Reklam.Id.ToString();

                 dt2 = VtIslem.ExecuteReader(Sql);
                dt2.TableName = "DETAY1";
                _rVal.Data.Tables.Add(dt2);
            }

            return _rVal;
        }

        /// <summary>
        /// Moves a BvkBeyan to the bagimsiz bolum with the given address number, keeping its sicil.
        /// In one scope it may copy building data to the target building, renumbers and repoints
        /// the declaration, removes the old unit and building rows when their codes have 12
        /// characters, and records the move in BVKBEYANTASIMA.
        /// </summary>
        public ReklamKesilesmemisTahakkukType AdresTasima(ReklamKesilesmemisTahakkukType pType)
        {
            string _LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            Numarataj.Lib.CLib.NumBagimsizBolumCL BagimsizNesnik = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
            Numarataj.Lib.CLib.NumBagimsizBolumCL HedefBagimsiznes = new Numarataj.Lib.CLib.NumBagimsizBolumCL();
            BvkBeyanCL beyan = new BvkBeyanCI().OkuId(pType.BeyanId);
            if (beyan.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Beyan tanımlı değil";
                return _rVal;
            }
            BvkSicilCL Sicil = new BvkSicilCI().OkuId(beyan.SicilId);
            if (Sicil.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Sicil tanımlı değil";
                return _rVal;
            }
            // The target unit is found by address number, while the old unit comes from the
            // declaration's BagimsizBolumId.
            HedefBagimsiznes = new Numarataj.WS.CIslem.NumBagimsizBolumCI().AdresNoOku(pType.AdresNo);
            if (HedefBagimsiznes.KayitVarmi == false)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = "Adres No tanımlı değil";
                return _rVal;
            }
            // The old unit and both buildings are read before the scope; Ekbinanesnik is the
            // building of the unit the declaration leaves, binanesnik the target's.
            BagimsizNesnik = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(beyan.BagimsizBolumId);
            Numarataj.Lib.CLib.NumBinaCL binanesnik = new Numarataj.WS.CIslem.NumBinaCI().OkuId(HedefBagimsiznes.NumBinaid);
            Numarataj.Lib.CLib.NumBinaCL Ekbinanesnik = new Numarataj.WS.CIslem.NumBinaCI().OkuId(BagimsizNesnik.NumBinaid);

            long numbagimsizbolumid = HedefBagimsiznes.Id;
            long numbagimsizbolumidesk = BagimsizNesnik.Id;
            using (TransactionScope scope = new TransactionScope())
            {

                // The old building's land and classification data are copied only when the target
                // building has no land area recorded. A failed save disposes the scope and
                // returns.
                if (ObjeDonustur.KentDecimal(binanesnik.ArsaAlani) == 0)
            {
                binanesnik.SetDegisenler(binanesnik.SiteAdi = Ekbinanesnik.SiteAdi);
                binanesnik.SetDegisenler(binanesnik.BlokAdi = Ekbinanesnik.BlokAdi);
                binanesnik.SetDegisenler(binanesnik.ArsaAlani = Ekbinanesnik.ArsaAlani);
                binanesnik.SetDegisenler(binanesnik.BinaPayi = Ekbinanesnik.BinaPayi);
                binanesnik.SetDegisenler(binanesnik.BinaPaydasi = Ekbinanesnik.BinaPaydasi);
                binanesnik.SetDegisenler(binanesnik.BinaArsaAlani = Ekbinanesnik.BinaArsaAlani);
                binanesnik.SetDegisenler(binanesnik.SbtAraziTipiId = Ekbinanesnik.SbtAraziTipiId);
                binanesnik.SetDegisenler(binanesnik.SbtKullanimTuruId = Ekbinanesnik.SbtKullanimTuruId);
                binanesnik.SetDegisenler(binanesnik.SbtInsaatTuruId = Ekbinanesnik.SbtInsaatTuruId);
                binanesnik.SetDegisenler(binanesnik.SbtInsaatSinifiId = Ekbinanesnik.SbtInsaatSinifiId);
                binanesnik = new Numarataj.WS.CIslem.NumBinaCI().Kayit(binanesnik, pType.ServisKontrol);
                if (binanesnik.SonucAciklama.Length > 0)
                {
                    _rVal.IslemSonuc = true;
                    _rVal.IslemSonucAciklama = binanesnik.SonucAciklama;
                    scope.Dispose();
                    return _rVal;
                }
            }
            // Y1 is the next sequence for the target unit: the last one stored for region, form,
            // that unit, detail code 0 and type, plus one; a last value of 3 gives 4.
            long Y1 = new BvkBeyanCI().OkuSonBeyanSira(beyan.BolgeId, beyan.BeyanSekli, numbagimsizbolumid, 0, beyan.BeyanTipi);
            Y1 = Y1 + 1;
           
            // HEDEFID and NUMBAGIMSIZBOLUMID both take the target unit's Id; the sicil and
            // per-sicil sequence are rewritten with the values the declaration already had.
            string Sql = @"UPDATE BVKBEYAN SET 
                                HEDEFID = " + SqlVtIslem.SqlKolonEkle(numbagimsizbolumid) + @",
                                DETAYKOD = 0,
                                BEYANSIRA = " + SqlVtIslem.SqlKolonEkle(Y1) + @",
                                SICILBEYANSIRA = " + SqlVtIslem.SqlKolonEkle(beyan.SicilBeyanSira) + @",
                                BVKSICILID = " + SqlVtIslem.SqlKolonEkle(beyan.SicilId) + @",
                                NUMBAGIMSIZBOLUMID = " + SqlVtIslem.SqlKolonEkle(numbagimsizbolumid) + @",
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(_LogIslemNo) + @"
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(beyan.Id);

            try
            {
                VtIslem.ExecuteNonQuery(Sql);
            }
            catch (Exception ex)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = ex.Message;
                scope.Dispose();
                return _rVal;
            }
            // The old unit row is stamped and deleted only when its address number has 12
            // characters. Errors in either statement are discarded, so the move goes on even if
            // the row stays; the ID > 0 term keeps a row with Id 0 from ever matching.
            if (ObjeDonustur.KentString(BagimsizNesnik.AdresNo).Length == 12)
            {
                try
                {
                    Sql = string.Format(@"UPDATE NUMBAGIMSIZBOLUM
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(BagimsizNesnik.Id), SqlVtIslem.SqlKolonEkle(_LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (Exception)
                {
                }
                try
                {
                    Sql = "Delete FROM NUMBAGIMSIZBOLUM WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(BagimsizNesnik.Id);
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (Exception)
                {
                }
            }
            // The same rule applies to the old building, keyed on its KpsKodu having 12
            // characters, with errors again discarded.
            if (ObjeDonustur.KentString(BagimsizNesnik.BinaBilgi.KpsKodu).Length == 12)
            {
                try
                {
                    Sql = string.Format(@"UPDATE NUMBINA
                                        SET 
                                        LOGISLEMNO = {0},
                                        SONKAYITKULLANICIID = {1},
                                        SONKAYITTARIHI = {2}
                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(BagimsizNesnik.NumBinaid), SqlVtIslem.SqlKolonEkle(_LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                    );
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (Exception)
                {
                }
                try
                {
                    Sql = "Delete FROM NUMBINA WHERE ID > 0 AND ID = " + SqlVtIslem.SqlKolonEkle(BagimsizNesnik.NumBinaid);
                    VtIslem.ExecuteNonQuery(Sql);
                }
                catch (Exception)
                {
                }
            }

            // Hour and minute come from the server clock, while ISLEMTARIHI below takes
            // SistemTarih from ServisKontrol.
            int saat = ObjeDonustur.KentInt(DateTime.Now.Hour);
            int dakika = ObjeDonustur.KentInt(DateTime.Now.Minute);

            BelmeRo.WS.Vt.KentIdReturn kent = new BelmeRo.WS.Vt.KentIdReturn();

            // VtDorlezaId supplies the Id of the BVKBEYANTASIMA row, and the UPDATE below fills
            // that row with the move details.
            kent = VtIslem.VtDorlezaId("BVKBEYANTASIMA", new BelmeRo.WS.Vt.KentColumn()
            {
                ColAd = "ID",
                ColValue = 0
            }, KentIdIslemTuru.IdArttirKeyYok, null, null);

            long id = kent.PkValue;
            // The registry is unchanged by a move, so its old and new columns hold the same
            // values. The old sequence column stores the sequence the declaration had before this
            // call, and the new one stores Y1.
            Sql = @"UPDATE BVKBEYANTASIMA SET 
                        BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(beyan.Id) + @",
                                BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(beyan.BeyanTipi) + @",
                                ISLEMTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                                SAAT = " + SqlVtIslem.SqlKolonEkle(saat) + @",  
                                DAKIKA = " + SqlVtIslem.SqlKolonEkle(dakika) + @",  
                                SICILIDESKI = " + SqlVtIslem.SqlKolonEkle(Sicil.Id) + @",
                                SICILKODUESKI = " + SqlVtIslem.SqlKolonEkle(Sicil.Kodu) + @",
                                NUMBAGIMSIZBOLUMIDESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BagimsizNesnik.Id)) + @",
                                ADRESNOESKI = " + SqlVtIslem.SqlKolonEkle(ObjeDonustur.KentLong(BagimsizNesnik.AdresNo)) + @",   
                                BEYANSIRAESKI = " + SqlVtIslem.SqlKolonEkle(beyan.BeyanSira) + @",     
                                SICILIDYENI = " + SqlVtIslem.SqlKolonEkle(Sicil.Id) + @",      
                                SICILKODUYENI = " + SqlVtIslem.SqlKolonEkle(Sicil.Kodu) + @",       
                                NUMBAGIMSIZBOLUMIDYENI = " + SqlVtIslem.SqlKolonEkle(HedefBagimsiznes.Id) + @",       
                                ADRESNOYENI = " + SqlVtIslem.SqlKolonEkle(HedefBagimsiznes.AdresNo) + @",       
                                BEYANSIRAYENI = " + SqlVtIslem.SqlKolonEkle(Y1) + @",         
                                ILKKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                                ILKKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",       
                                SONKAYITKULLANICIID = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId) + @",       
                                SONKAYITTARIHI = " + SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih) + @",  
                                LOGISLEMNO = " + SqlVtIslem.SqlKolonEkle(_LogIslemNo) + @",
                                LINKID = 0 
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(id);
            // A failure here rolls back everything done in the scope, the declaration update and
            // any building copy included.
            try
            {
                VtIslem.ExecuteNonQuery(Sql);
            }
            catch (Exception ex)
            {
                _rVal.IslemSonuc = true;
                _rVal.IslemSonucAciklama = ex.Message;
                scope.Dispose();
                return _rVal;
            }

                scope.Complete();
            }

            return _rVal;
        }
        /// <summary>
        /// Reads the report format stored for the ButtonId in the request, passing 0 as the second
        /// key.
        /// </summary>
        public ReklamKesilesmemisTahakkukType KurumRaporOku(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rVal.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporOkuKey(pType.RaporFormatType.Rapor.ButtonId, 0);
            return _rVal;
        }
        /// <summary>
        /// Saves the report format from the request and returns what RaporKayit hands back.
        /// </summary>
        public ReklamKesilesmemisTahakkukType KurumRaporYaz(ReklamKesilesmemisTahakkukType pType)
        {
            ReklamKesilesmemisTahakkukType _rVal = new ReklamKesilesmemisTahakkukType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            _rVal.RaporFormatType.Rapor = new BelmeRo.WS.CIslem.RaporFormatCI().RaporKayit(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return _rVal;
        }
    }
}
