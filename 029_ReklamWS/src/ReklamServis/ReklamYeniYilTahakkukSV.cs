/*
 * Runs the yearly accrual of advertising tax as a WCF service, and each call returns a
 * ReklamYeniYilTahakkukType that carries either named DataTables or a result text in IslemSonuc.
 * The lookup and selection calls first pass the request through ServisIstekIslemCI.IstekKontrol
 * and then return tables: the user's regions and the tax items for the screen, then the candidate
 * rows from V_REKLAMBEYANDAKIREKLAMLAR for a regular or a stamp duty run. YeniYilTahakkuk and
 * YeniYilTahakkukIptal instead check a decrypted control text and a chain of reference records,
 * and most failed checks end the call with a Turkish message. Accrual deletes the year's
 * uncancelled installment details and saves new ones in one transaction scope, while cancellation
 * deletes matching details one row at a time and collects one message line per row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using Kent.Common;
using BelmeRo.Lib.Vt;
using SabitTanitimlar.Lib.CLib;
using BireyKurum.Lib.CLib;
using Reklam.Lib.CLib;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using BireyKurum.WS.CIslem;
using Reklam.WS.CIslem;

namespace Reklam.WS.ReklamServis
{
    /// <summary>
    /// Single instance mode serves every call with one object, and the class declares no fields, so
    /// calls share no state through it.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ReklamYeniYilTahakkukSV : Reklam.Lib.CInterface.IReklamYeniYilTahakkukSV
    {
        #region SABIT YUKLEME
        /// <summary>
        /// Loads the fixed lists the screen needs. The caller reads them by table name:
        /// SBTBOLGEYETKI holds the regions the requesting user may work on, and SBTVERGIKALEMI
        /// holds tax items.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamYeniYilTahakkukType SabitYukleme(Reklam.Lib.CInterface.ReklamYeniYilTahakkukType pType)
        {
            Reklam.Lib.CInterface.ReklamYeniYilTahakkukType _Liste = new Reklam.Lib.CInterface.ReklamYeniYilTahakkukType();

            // The request check runs before any data is read. The same call opens the two
            // selection methods.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            DataTable _Bolge;
            // The region list depends on the calling user's id from ServisKontrol. It is renamed
            // so that the client can find it in the DataSet.
            _Bolge = new KullaniciIslemleriCI().KullaniciBolgeDoldur(pType.ServisKontrol.KullaniciId);
            _Bolge.TableName = "SBTBOLGEYETKI";
            _Liste.Data.Tables.Add(_Bolge);

            // Lists the tax items that are linked to one fixed declaration type, and shows each
            // item as its code and name joined with a dash. B.ID > 0 leaves out link rows whose id
            // is zero or negative.
            string SqlStr = @"SELECT V.ID,V.KODU||'-'||ADI ADI FROM SBTBEYANTIPIVERGIKALEMI B
            INNER JOIN SBTVERGIKALEMI V   ON B.SBTVERGIKALEMIID = V.ID WHERE B.ID > 0 AND B.BEYANTIPI = 9
            ORDER BY KODU";
            DataTable _VergiKalemi = VtIslem.ExecuteReader(SqlStr);
            _VergiKalemi.TableName = "SBTVERGIKALEMI";
            _Liste.Data.Tables.Add(_VergiKalemi);
            return _Liste;
        }

        #endregion
        /// <summary>
        /// Selects the advertisements for a regular new-year accrual in one region. Each returned
        /// row can then be sent to YeniYilTahakkuk by its sicil and kapsam ids.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamYeniYilTahakkukType YeniYilTahakkukYapilacaklariSec(Reklam.Lib.CInterface.ReklamYeniYilTahakkukType pType)
        {
            Reklam.Lib.CInterface.ReklamYeniYilTahakkukType _Liste = new Reklam.Lib.CInterface.ReklamYeniYilTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SqlStr = "";

            // Keeps only rows whose declaration is not closed and whose advertisement has no end
            // date, in the requested region.
            SqlStr = @"SELECT * FROM V_REKLAMBEYANDAKIREKLAMLAR
                     WHERE BEYANKAPANMISMI = 0 
                           AND BITISTARIHI IS NULL 
                           AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId);
            // A sicil bound of zero or less means no bound. The lower and upper limits are added
            // on their own, so either one alone gives an open range.
            if (pType.BslSicilKodu > 0)
            {
                SqlStr += " AND SICILKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            }
            if (pType.BtsSicilKodu > 0)
            {
                SqlStr += " AND SICILKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            }
            
            // VergiKodulari must not be null. An empty string skips the tax item filter entirely.
            if (pType.VergiKodulari.Length > 0)
            {
                // Splits the comma list, trims each part and keeps only parts that parse as long.
                // For example "12, ab ,7" becomes "12,7", so only numeric ids reach the IN list.
                string vergiKalemiIdleri = string.Join(",", pType.VergiKodulari.Split(',').Select(s => s.Trim()).Where(s => long.TryParse(s, out long _)));
                // When no part is numeric, the list becomes IN (NULL), which matches no row, so a
                // filter made only of invalid text returns an empty table and not every row.
                if (vergiKalemiIdleri.Length == 0) vergiKalemiIdleri = "NULL";
                SqlStr = SqlStr + " AND  SBTVERGIKALEMIID IN  (" + vergiKalemiIdleri + ")";
            }
            
            // The sort by sicil, address, declaration and advertisement order keeps each
            // taxpayer's advertisements together in the table that is returned.
            SqlStr += " ORDER BY SICILKODU, ADRESNO, BEYANSIRA, REKLAMSIRA";

            DataTable _YeniYilTahakkukYapilacaklar = new DataTable();
            _YeniYilTahakkukYapilacaklar = VtIslem.ExecuteReader(SqlStr);
            _YeniYilTahakkukYapilacaklar.TableName = "YENIYILTAHAKKUKYAPILACAKLAR";
            _Liste.Data.Tables.Add(_YeniYilTahakkukYapilacaklar);
            return _Liste;
        }

        /// <summary>
        /// Selects candidates for the stamp duty run. Stamp duty is accrued once per declaration,
        /// so only one advertisement row per open declaration is returned.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamYeniYilTahakkukType YeniYilDamgaYapilacaklariSec(Reklam.Lib.CInterface.ReklamYeniYilTahakkukType pType)
        {
            Reklam.Lib.CInterface.ReklamYeniYilTahakkukType _Liste = new Reklam.Lib.CInterface.ReklamYeniYilTahakkukType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            GelirBeyanTipleri _GelirBeyanTipleri = new GelirBeyanTipleri();


            string SqlStr = "";
            string SqlStrDamga = "";
            // The sicil bounds are put together first because they must go inside the grouping
            // subquery. Placed there, they limit which declarations are grouped.
            if (pType.BslSicilKodu > 0) SqlStrDamga = SqlStrDamga + " AND SICILKODU >= " + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) SqlStrDamga = SqlStrDamga + " AND SICILKODU <= " + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            // The inner query groups the open, unended rows of the region by declaration and keeps
            // the smallest REKLAMID of each group. The join back to the view then returns that one
            // full row. For example, a declaration with advertisements 40, 41 and 45 yields only
            // the row of advertisement 40.
            SqlStr = @"SELECT V.* 
                     FROM V_REKLAMBEYANDAKIREKLAMLAR V, 
                        (SELECT BVKBEYANID, MIN(REKLAMID) AS REKLAMID            
                                FROM V_REKLAMBEYANDAKIREKLAMLAR    
                                WHERE BEYANKAPANMISMI = 0 
                                  AND BITISTARIHI IS NULL
                                  AND SBTBOLGEID = " + SqlVtIslem.SqlKolonEkle(pType.BolgeId) + SqlStrDamga + @"                        
                                  GROUP BY BVKBEYANID
                         ) REKLAMTABLO 
                     WHERE V.REKLAMID = REKLAMTABLO.REKLAMID
                     ";
            // This ordering is the same as the regular selection, so both tables list rows in the
            // same sequence.
            SqlStr += " ORDER BY SICILKODU, ADRESNO, BEYANSIRA, REKLAMSIRA";

            DataTable _YeniYilTahakkukYapilacaklar = new DataTable();
            _YeniYilTahakkukYapilacaklar = VtIslem.ExecuteReader(SqlStr);
            _YeniYilTahakkukYapilacaklar.TableName = "YENIYILDAMGAYAPILACAKLAR";
            _Liste.Data.Tables.Add(_YeniYilTahakkukYapilacaklar);

            return _Liste;
        }

        /// <summary>
        /// Accrues one advertisement, or one declaration for stamp duty, for the year of
        /// TahakkukTarihi. TahakkukSekli 1 gives the regular tax in one or two installments, and 2
        /// gives a single stamp duty line. The call first checks every input, then makes sure
        /// existing accruals may be replaced, and then deletes and rewrites them.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamYeniYilTahakkukType YeniYilTahakkuk(Reklam.Lib.CInterface.ReklamYeniYilTahakkukType pType)
        {
            Reklam.Lib.CInterface.ReklamYeniYilTahakkukType _Liste = new Reklam.Lib.CInterface.ReklamYeniYilTahakkukType();

            // One log number from the current tick count marks every updated row and every new
            // detail of this call, so they can be matched to one another afterwards.
            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The control text is decrypted with a fixed key and must equal a fixed text. Any
            // other value ends the call before any data is read.
            String Kontrol = KentCommon.SifreCoz(pType.Kontrol, "<YILREKLAM_TAHAKKUK>");
            if (!Kontrol.Equals("TOPLU_REKLAM_TAHAKKUK"))
            {
                _Liste.IslemSonuc = "Servis kullanmaya yetkili değilsiniz";
                return _Liste;
            }
            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                _Liste.IslemSonuc = "Sistem tarihi geçerli değil";
                return _Liste;
            }
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi))
            {
                _Liste.IslemSonuc = "Tahakkuk tarihi geçerli değil";
                return _Liste;
            }

            // Only "E" and "H" are accepted. They choose which existing totals block the run
            // further down.
            if (pType.TahakkukKorunsunMu != "E" && pType.TahakkukKorunsunMu != "H")
            {
                _Liste.IslemSonuc = "Tahakkuk korunsunmu tanımsız";
                return _Liste;
            }

            // Only 1 and 2 are accepted. The rest of the method branches on this value for the tax
            // item, the due dates and the amount.
            if (pType.TahakkukSekli != 1 && pType.TahakkukSekli != 2)
            {
                _Liste.IslemSonuc = "Tahakkuk şekli tanımsız";
                return _Liste;
            }



            // The accrual year comes from TahakkukTarihi alone. The price lookup, the payment plan
            // lookup and all detail queries use it.
            int yil = pType.TahakkukTarihi.KentDateYil();
            ReklamGenelParametreCL _ReklamGenelParametre = new ReklamGenelParametreCI().Oku();
            if (_ReklamGenelParametre.KayitVarmi == false)
            {
                _Liste.IslemSonuc = "Reklam parametre tanımsız";
                return _Liste;
            }
            SbtBolgeCL _Bolge = new SbtBolgeCI().OkuId(pType.BolgeId);
            if (_Bolge.KayitVarmi == false)
            {
                _Liste.IslemSonuc = "Bölge tanımlı değil";
                return _Liste;
            }
            if (new BvkSicilCI().OkuIdVarmi(pType.SicilId) == false)
            {
                _Liste.IslemSonuc = "Sicil tanımsız";
                return _Liste;
            }
            BvkBeyanKapsamReklamCL _BeyanKapsamReklam = new BvkBeyanKapsamReklamCI().OkuId(pType.ReklamKapsamId);
            if (_BeyanKapsamReklam.KayitVarmi == false)
            {
                _Liste.IslemSonuc = "Reklam kapsam sıra tanımsız";
                return _Liste;
            }

            // For stamp duty the in-memory kapsam record is given the stamp duty tax item from the
            // general parameters. The tax item, price and detail queries below then all use that
            // item and not the advertisement's own.
            if(pType.TahakkukSekli==2) _BeyanKapsamReklam.VergiKalemiId = _ReklamGenelParametre.VergiKalemiIdDamgaVergisi;

            SbtVergiKalemiCL _VergiKalemi = new SbtVergiKalemiCI().OkuId(_BeyanKapsamReklam.VergiKalemiId);
            if (_VergiKalemi.KayitVarmi == false)
            {
                _Liste.IslemSonuc = _VergiKalemi.Kodu + " kodlu vergi kalemi tanımsız ";
                return _Liste;
            }
            // The installment count is forced into the range 1 to 2. For example, a stored 0
            // becomes 1 and a stored 4 becomes 2, so at most two installment details are written.
            int taksitsayisi = _VergiKalemi.TaksitSayisi.KentInt();
            if (taksitsayisi <= 0) taksitsayisi = 1;
            if (taksitsayisi > 2) taksitsayisi = 2;
            SbtFiyatGrubuCL _FiyatGrubu = new SbtFiyatGrubuCI().OkuId(_BeyanKapsamReklam.FiyatGrubuId);
            if (_FiyatGrubu.KayitVarmi == false)
            {
                _Liste.IslemSonuc = _FiyatGrubu.Kodu + " kodlu fiyat grubu tanımsız ";
                return _Liste;
            }

            SbtVergiKalemiFiyatlariCL _VergiKalemiFiyat = new SbtVergiKalemiFiyatlariCL();
            // Prices are keyed by year, price group and tax item. A record must exist and its
            // price must be greater than zero before any amount is computed.
            _VergiKalemiFiyat = new SbtVergiKalemiFiyatlariCI().OkuKey(yil, _BeyanKapsamReklam.FiyatGrubuId, _BeyanKapsamReklam.VergiKalemiId);
            if (_VergiKalemiFiyat.KayitVarmi == false)
            {
                _Liste.IslemSonuc = yil + " yılının fiyatları tanımsız";
                return _Liste;
            }
            if (_VergiKalemiFiyat.Fiyati <= 0)
            {
                _Liste.IslemSonuc = yil + " yılının fiyatları girilmemiş";
                return _Liste;
            }


            // Only the regular accrual reads a payment plan. The stamp duty run keeps an empty
            // plan object and only fills its first due date.
            SbtVergiKalemiOdemePlaniCL _VergiKalemiOdemePlani = new SbtVergiKalemiOdemePlaniCL();
            if (pType.TahakkukSekli == 1)
            {
                _VergiKalemiOdemePlani = new SbtVergiKalemiOdemePlaniCI().OkuKey(yil, _BeyanKapsamReklam.VergiKalemiId);
                if (_VergiKalemiOdemePlani.KayitVarmi == false)
                {
                    _Liste.IslemSonuc = yil + " yılının ödeme planı tanımsız";
                    return _Liste;
                }
                if (ObjeDonustur.KentIsDate(_VergiKalemiOdemePlani.VadeTarihi1) == false)
                {
                    _Liste.IslemSonuc = _VergiKalemiOdemePlani.Yili.KentString() + " yılının 1.Taksit ödeme tarihi boş geçilemez";
                    return _Liste;
                }
                // A year mismatch only appends a note and does not stop the run. A missing second
                // due date stops the run when the tax item allows two installments, and is only a
                // note otherwise. The final result message assigned later replaces these notes.
                if (_VergiKalemiOdemePlani.VadeTarihi1.KentDateYil() != _VergiKalemiOdemePlani.Yili)
                    _Liste.IslemSonuc += _VergiKalemiOdemePlani.Yili.KentString() + " yılının 1.Taksit ödeme tarihinde yıl uyumsuz\n";

                if (ObjeDonustur.KentIsDate(_VergiKalemiOdemePlani.VadeTarihi2) == false)
                {
                    _Liste.IslemSonuc += _VergiKalemiOdemePlani.Yili.KentString() + " yılının 2.Taksit ödeme tarihi boş geçilemez\n";
                    if (taksitsayisi == 2) return _Liste;
                }
                else
                {
                    if (_VergiKalemiOdemePlani.VadeTarihi2.KentDateYil() != _VergiKalemiOdemePlani.Yili)
                        _Liste.IslemSonuc += _VergiKalemiOdemePlani.Yili.KentString() + " yılının 2.Taksit ödeme tarihinde yıl uyumsuz\n";
                }
            }
            // For stamp duty the single due date comes straight from the request. VadeTarihi2 is
            // never used on this path.
            if (pType.TahakkukSekli == 2)
            {
                _VergiKalemiOdemePlani.VadeTarihi1 = pType.VadeTarihi;
            }

            String SqlStr = "";

            DataTable _Dt = new DataTable();

            GelirBeyanTipleri _BeyanTipleri = new GelirBeyanTipleri();
            // Sums the accrual, cancellation and collection amounts of the first installment for
            // the same declaration, sicil, tax item, advertisement order and year.
            SqlStr = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM 
                         From V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(_BeyanTipleri.BeyanTipi_Reklam) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.BeyanId) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.VergiKalemiId) + @"
                               AND BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.ReklamSira) + @"
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(yil) + @"
                               AND TAKSITNO = 1";
            _Dt = VtIslem.ExecuteReader(SqlStr);
            // SUM without GROUP BY returns exactly one row even when nothing matches, so Rows[0]
            // is always present here.
            Decimal _1TakToplam = _Dt.Rows[0]["TOPLAM"].KentDecimal();
            Decimal _1TakIptal = _Dt.Rows[0]["IPTALTOPLAM"].KentDecimal();
            Decimal _1TakTahsil = _Dt.Rows[0]["TAHSILATTOPLAM"].KentDecimal();
            Decimal _1TakTahsilSifir = _Dt.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
            Decimal _1TakMakbuzIptalTahsil = _Dt.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();
            // This query repeats the first one for installment 2. The checks below test each total
            // as the sum of both installments.
            SqlStr = @"Select SUM(TOPLAM) AS TOPLAM, 
                            SUM(IPTALTOPLAM) AS IPTALTOPLAM, 
                            SUM(TAHSILATTOPLAM) AS TAHSILATTOPLAM,
                            SUM(IPTALONAYLIVEONAYSIZTOPLAM) AS IPTALONAYLIVEONAYSIZTOPLAM,
                            SUM(TAHSILATGERCEKVEIPTALTOPLAM) AS TAHSILATGERCEKVEIPTALTOPLAM
                         From V_BVKTAHAKKUKTAHSILATDETAY
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(_BeyanTipleri.BeyanTipi_Reklam) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.BeyanId) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.VergiKalemiId) + @"
                               AND BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.ReklamSira) + @"
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(yil) + @"
                               AND TAKSITNO = 2";
            _Dt = VtIslem.ExecuteReader(SqlStr);
            Decimal _2TakToplam = _Dt.Rows[0]["TOPLAM"].KentDecimal();
            Decimal _2TakIptal = _Dt.Rows[0]["IPTALTOPLAM"].KentDecimal();
            Decimal _2TakTahsil = _Dt.Rows[0]["TAHSILATTOPLAM"].KentDecimal();
            Decimal _2TakTahsilSifir = _Dt.Rows[0]["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
            Decimal _2TakMakbuzIptalTahsil = _Dt.Rows[0]["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();

            // With "E", any existing accrual for the year keeps it in place. For example, totals
            // of 0 and 150 add to 150, which is greater than 0, so the call stops.
            if (pType.TahakkukKorunsunMu == "E")
            {
                if (_1TakToplam + _2TakToplam > 0)
                {
                    _Liste.IslemSonuc = " Tahakkuk var korunacak";
                    return _Liste;
                }
            }
            // With "H", existing accruals may be replaced, but a cancelled accrual in either
            // installment still stops the run.
            if (pType.TahakkukKorunsunMu == "H")
            {
                if (_1TakIptal + _2TakIptal > 0)
                {
                    _Liste.IslemSonuc = " İptal Tahakkuk var tahakkuk korunacak";
                    return _Liste;
                }
            }

            // The checks from here on apply to both "E" and "H". They stop the run on any
            // cancellation movement, collection or collection with a cancelled receipt. The order
            // of these checks decides which message the caller sees when several apply.
            if (_1TakTahsilSifir + _2TakTahsilSifir > 0)
            {
                _Liste.IslemSonuc = " Tahakkuk iptal hareketi var tahakkuk korunacak";
                return _Liste;
            }
            if (_1TakTahsil + _2TakTahsil > 0)
            {
                _Liste.IslemSonuc = " Tahsilat var tahakkuk korunacak";
                return _Liste;
            }
            if (_1TakMakbuzIptalTahsil + _2TakMakbuzIptalTahsil > 0)
            {
                _Liste.IslemSonuc = " Tahsilat hareketi var(Makbuz iptal edilmiş) tahakkuk korunacak";
                return _Liste;
            }

            // Picks the ids of the year's installment 1 and 2 details that have no cancelled
            // amount, which are the rows replaced by this run.
            SqlStr = @"Select BVKTAHAKKUKDETAYID 
                         From V_BVKTAHAKKUKDETAY
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(_BeyanTipleri.BeyanTipi_Reklam) + @"
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.BeyanId) + @"
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.VergiKalemiId) + @"
                               AND BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.ReklamSira) + @"
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(yil) + @"
                               AND IPTALTOPLAM = 0
                               AND TAKSITNO IN (1,2)";
            _Dt = VtIslem.ExecuteReader(SqlStr);
            // The transaction scope covers the update and delete loop and the save, so the
            // deletions take effect only together with the new accrual.
            using (TransactionScope scope = new TransactionScope())
            {
            long _Id;
            BvkTahakkukDetayCL _TahakkukDetay;
            // Each row is stamped with this call's log number, the user and the system date just
            // before it is deleted.
            foreach (DataRow Dr in _Dt.Rows)
            {
                _Id = Dr["BVKTAHAKKUKDETAYID"].KentLong();
                _TahakkukDetay = new BvkTahakkukCI().TahakkukDetayOkuId(_Id);

                // The id is joined into the format string before formatting, while placeholders 0
                // to 2 receive the formatted log number, user id and system date.
                SqlStr = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                SET 
                                LOGISLEMNO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = {2}
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(_Id),
                SqlVtIslem.SqlKolonEkle(logIslemNo),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                // These updates and deletes run in the same transaction scope as the save below.
                // They are undone if the new accrual fails to save.
                VtIslem.ExecuteNonQuery(SqlStr);
                SqlStr = @" DELETE FROM BVKTAHAKKUKDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(_Id);
                VtIslem.ExecuteNonQuery(SqlStr);

            }

            // Both amounts stay zero unless TahakkukSekli is 1 or 2, which the earlier check
            // already ensures.
            decimal _Matrah = 0;
            decimal _Vergi = 0;
            if (pType.TahakkukSekli == 1)
            {
                // The base is unit price times total area, and the tax per installment is the base
                // divided by the installment count, rounded away from zero to two decimals. For
                // example, 12.5 × 3 = 37.5, which gives 18.75 per installment when there are two,
                // and 10.01 over two is 5.005, which rounds to 5.01.
                _Matrah = _VergiKalemiFiyat.Fiyati.KentDecimal() * _BeyanKapsamReklam.ToplamAlan.KentDecimal();
                _Vergi = KentCommon.KentSayiYuvarla(_Matrah / taksitsayisi, Kent.Common.YuvarlamaSekli.SifırDanUzaklaş, 2);
            }
            if (pType.TahakkukSekli == 2)
            {
                // For stamp duty the price itself is both base and tax, with no area factor and
                // one installment.
                _Matrah = _VergiKalemiFiyat.Fiyati.KentDecimal();
                _Vergi = _Matrah;
            }
            // The list holds one detail per installment and is passed whole to TahakkukKayit. Id
            // and header id are left at zero for the new rows.
            List<BvkTahakkukDetayCL> _TakDetayList = new List<BvkTahakkukDetayCL>();
            BvkTahakkukDetayCL takdetay = new BvkTahakkukDetayCL();
            int toptaksit = 1;

            takdetay = new BvkTahakkukDetayCL();
            // Each property is assigned inside the SetDegisenler argument, so the value is already
            // set on the object when the call receives it.
            takdetay.SetDegisenler(takdetay.Id = 0);
            takdetay.SetDegisenler(takdetay.TahakkukBaslikId = 0);
            takdetay.SetDegisenler(takdetay.VergiKalemiId = _BeyanKapsamReklam.VergiKalemiId.KentLong());
            takdetay.SetDegisenler(takdetay.VadeTarihi = _VergiKalemiOdemePlani.VadeTarihi1.KentDate());
            takdetay.SetDegisenler(takdetay.TahakkukSira = 0);
            takdetay.SetDegisenler(takdetay.BeyanAltSira = _BeyanKapsamReklam.ReklamSira);
            takdetay.SetDegisenler(takdetay.Yili = yil);
            takdetay.SetDegisenler(takdetay.Donem = 0);
            takdetay.SetDegisenler(takdetay.DonemSira = 0);
            // The first detail always exists. It is due on VadeTarihi1 from the payment plan, or
            // on the request date for stamp duty.
            takdetay.SetDegisenler(takdetay.TaksitNo = 1);
            takdetay.SetDegisenler(takdetay.Carpan = 1);
            takdetay.SetDegisenler(takdetay.Bolen = 1);
            takdetay.SetDegisenler(takdetay.Matrah = _Matrah.KentDecimal());
            takdetay.SetDegisenler(takdetay.Muafiyet = 0);
            // Matrah holds the full base, while NetMatrah, Vergi, Tutar and Toplam hold the
            // per-installment tax. With two installments each detail repeats the same full base.
            takdetay.SetDegisenler(takdetay.NetMatrah = _Vergi.KentDecimal());
            takdetay.SetDegisenler(takdetay.Vergi = _Vergi.KentDecimal());
            takdetay.SetDegisenler(takdetay.Tutar = _Vergi.KentDecimal());
            takdetay.SetDegisenler(takdetay.Kdv = 0);
            takdetay.SetDegisenler(takdetay.Toplam = _Vergi.KentDecimal());
            takdetay.SetDegisenler(takdetay.TahakkukTecilBaslikId = 0);
            takdetay.SetDegisenler(takdetay.LogIslemNo = logIslemNo);
            _TakDetayList.Add(takdetay);

            //2 taksit olacaksa
            if (pType.TahakkukSekli == 1)
            {
                // The second detail is added only for the regular accrual when the tax item allows
                // two installments. It is due on VadeTarihi2 and is otherwise built the same way
                // as the first.
                if (taksitsayisi == 2)
                {
                    takdetay = new BvkTahakkukDetayCL();
                    takdetay.SetDegisenler(takdetay.Id = 0);
                    takdetay.SetDegisenler(takdetay.TahakkukBaslikId = 0);
                    takdetay.SetDegisenler(takdetay.VergiKalemiId = _BeyanKapsamReklam.VergiKalemiId.KentLong());
                    takdetay.SetDegisenler(takdetay.VadeTarihi = _VergiKalemiOdemePlani.VadeTarihi2.KentDate());
                    takdetay.SetDegisenler(takdetay.TahakkukSira = 0);
                    takdetay.SetDegisenler(takdetay.BeyanAltSira = _BeyanKapsamReklam.ReklamSira);
                    takdetay.SetDegisenler(takdetay.Yili = yil);
                    takdetay.SetDegisenler(takdetay.Donem = 0);
                    takdetay.SetDegisenler(takdetay.DonemSira = 0);
                    takdetay.SetDegisenler(takdetay.TaksitNo = 2);
                    takdetay.SetDegisenler(takdetay.Carpan = 1);
                    takdetay.SetDegisenler(takdetay.Bolen = 1);
                    takdetay.SetDegisenler(takdetay.Matrah = _Matrah.KentDecimal());
                    takdetay.SetDegisenler(takdetay.Muafiyet = 0);
                    takdetay.SetDegisenler(takdetay.NetMatrah = _Vergi.KentDecimal());
                    takdetay.SetDegisenler(takdetay.Vergi = _Vergi.KentDecimal());
                    takdetay.SetDegisenler(takdetay.Tutar = _Vergi.KentDecimal());
                    takdetay.SetDegisenler(takdetay.Kdv = 0);
                    takdetay.SetDegisenler(takdetay.Toplam = _Vergi.KentDecimal());
                    takdetay.SetDegisenler(takdetay.TahakkukTecilBaslikId = 0);
                    takdetay.SetDegisenler(takdetay.LogIslemNo = logIslemNo);
                    _TakDetayList.Add(takdetay);

                    // toptaksit counts the details created, and only the final message uses it.
                    toptaksit = 2;
                }
            }

            // The flag value 1 is passed unchanged to TahakkukKayit together with the declaration
            // id and accrual date.
            int _MuhasebeGuncellensinMi = 1;
            string _Result = "";
            // The save runs in the same transaction as the deletions above. It is completed only
            // when TahakkukKayit returns an empty string, and any returned text becomes the result.
            {
                // An empty string from TahakkukKayit means success. Any text is returned to the
                // caller as the result.
                _Result = new BvkTahakkukCI().TahakkukKayit(_MuhasebeGuncellensinMi, _BeyanKapsamReklam.BeyanId, pType.TahakkukTarihi, _TakDetayList, pType.ServisKontrol);
                if (_Result.Length > 0)
                {
                    _Liste.IslemSonuc = _Result;
                    scope.Dispose();
                    return _Liste;
                }
                scope.Complete();
            }

            // This message replaces any year-mismatch notes added earlier. It reports the
            // installment count and the full base, not the per-installment tax; for example, two
            // installments of 18.75 are reported with 37.5.
            _Liste.IslemSonuc = toptaksit.KentString() + " adet taksit sayısı ve " + _Matrah.KentString() + " TL tahakkuk yapıldı."; 
            return _Liste;
            }

        }

        /// <summary>
        /// Cancels the accrued details of one advertisement, or of one declaration for stamp duty,
        /// for the year of TahakkukTarihi. It returns one message line for each detail it examined.
        /// </summary>
        public Reklam.Lib.CInterface.ReklamYeniYilTahakkukType YeniYilTahakkukIptal(Reklam.Lib.CInterface.ReklamYeniYilTahakkukType pType)
        {
            Reklam.Lib.CInterface.ReklamYeniYilTahakkukType _Liste = new Reklam.Lib.CInterface.ReklamYeniYilTahakkukType();

            string logIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            // Uses its own decryption key and expected text, so a control value made for the
            // accrual call does not pass here.
            String Kontrol = KentCommon.SifreCoz(pType.Kontrol, "<YILREKLAM_IPTAL>");
            if (!Kontrol.Equals("TOPLU_REKLAM_IPTAL"))
            {
                _Liste.IslemSonuc = "Servis kullanmaya yetkili değilsiniz";
                return _Liste;
            }
            if (!ObjeDonustur.KentIsDate(pType.ServisKontrol.SistemTarih))
            {
                _Liste.IslemSonuc = "Sistem tarihi geçerli değil";
                return _Liste;
            }
            if (!ObjeDonustur.KentIsDate(pType.TahakkukTarihi))
            {
                _Liste.IslemSonuc = "Tahakkuk tarihi geçerli değil";
                return _Liste;
            }
            // There is no TahakkukKorunsunMu check here, because every blocking condition is
            // tested per row below.
            if (pType.TahakkukSekli != 1 && pType.TahakkukSekli != 2)
            {
                _Liste.IslemSonuc = "Tahakkuk şekli tanımsız";
                return _Liste;
            }

            
            ReklamGenelParametreCL _ReklamGenelParametre = new ReklamGenelParametreCI().Oku();
            if (_ReklamGenelParametre.KayitVarmi == false)
            {
                _Liste.IslemSonuc = "Reklam parametre tanımsız";
                return _Liste;
            }
            SbtBolgeCL _Bolge = new SbtBolgeCI().OkuId(pType.BolgeId);
            if (_Bolge.KayitVarmi == false)
            {
                _Liste.IslemSonuc = "Bölge tanımlı değil";
                return _Liste;
            }
            if (new BvkSicilCI().OkuIdVarmi(pType.SicilId) == false)
            {
                _Liste.IslemSonuc = "Sicil tanımsız";
                return _Liste;
            }
            BvkBeyanKapsamReklamCL _BeyanKapsamReklam = new BvkBeyanKapsamReklamCI().OkuId(pType.ReklamKapsamId);
            if (_BeyanKapsamReklam.KayitVarmi == false)
            {
                _Liste.IslemSonuc = "Reklam kapsam sıra tanımsız";
                return _Liste;
            }
            // As in the accrual, stamp duty switches the in-memory tax item to the parameter's
            // stamp duty item before the lookup and the query.
            if (pType.TahakkukSekli == 2) _BeyanKapsamReklam.VergiKalemiId = _ReklamGenelParametre.VergiKalemiIdDamgaVergisi;

            SbtVergiKalemiCL _VergiKalemi = new SbtVergiKalemiCI().OkuId(_BeyanKapsamReklam.VergiKalemiId);
            if (_VergiKalemi.KayitVarmi == false)
            {
                _Liste.IslemSonuc = _VergiKalemi.Kodu + " kodlu vergi kalemi tanımsız ";
                return _Liste;
            }
            int taksitsayisi = _VergiKalemi.TaksitSayisi.KentInt();
            if (taksitsayisi <= 0) taksitsayisi = 1;
            if (taksitsayisi > 2) taksitsayisi = 2;
            // The year comes from TahakkukTarihi and has to match both the YILI column and, row by
            // row, the due date year.
            int yil = pType.TahakkukTarihi.KentDateYil();

            GelirBeyanTipleri _BeyanTipleri = new GelirBeyanTipleri();
            String SqlStr = "";
            String HataMsj = "";

            DataTable _Dt = new DataTable();
            //Sene sonu tahakkuk var mı
            SqlStr = @"Select BVKTAHAKKUKDETAYID, TOPLAM, IPTALTOPLAM, TAHSILATTOPLAM, 
                            IPTALONAYLIVEONAYSIZTOPLAM, TAHSILATGERCEKVEIPTALTOPLAM, VADETARIHI
                     From V_BVKTAHAKKUKTAHSILATDETAY 
                         WHERE BVKBEYANID > 0 
                               AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(_BeyanTipleri.BeyanTipi_Reklam) + @"                                                              
                               AND BVKBEYANID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.BeyanId) + @" 
                               AND BVKSICILID = " + SqlVtIslem.SqlKolonEkle(pType.SicilId) + @"                                
                               AND BEYANALTSIRA = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.ReklamSira) + @" 
                               AND YILI = " + SqlVtIslem.SqlKolonEkle(yil) + @"  AND SBTVERGIKALEMIID = " + SqlVtIslem.SqlKolonEkle(_BeyanKapsamReklam.VergiKalemiId);
            // There is no installment filter, so every detail of that tax item, advertisement
            // order and year is returned, including cancelled ones that the checks below then
            // reject.
            _Dt = VtIslem.ExecuteReader(SqlStr);

 

            // Each detail is handled on its own, with no transaction scope in this method. A
            // failed delete is written into the message and the loop goes on to the next row.
            foreach (DataRow Dr in _Dt.Rows)
            {

                DateTime? VadeTarihi = Dr["VADETARIHI"].KentDate();
                long Id = Dr["BVKTAHAKKUKDETAYID"].KentLong();
                decimal _ToplamTakAnaPara = Dr["TOPLAM"].KentDecimal();
                decimal _ToplamTakAnaParaIptal = Dr["IPTALTOPLAM"].KentDecimal();
                decimal _ToplamTakAnaParaTahsilat = Dr["TAHSILATTOPLAM"].KentDecimal();

                decimal _1TakTahsilSifir = Dr["IPTALONAYLIVEONAYSIZTOPLAM"].KentDecimal();
                decimal _1TakMakbuzIptalTahsil = Dr["TAHSILATGERCEKVEIPTALTOPLAM"].KentDecimal();
                // Rows whose due date falls in another year are skipped without adding a message
                // line.
                if (VadeTarihi.KentDateYil() != yil) continue;

                // Only the first matching condition is reported, in this order: collection,
                // cancelled accrual, cancellation movement, then collection with a cancelled
                // receipt. A row that matches none of them is deleted.
                if (_ToplamTakAnaParaTahsilat > 0) HataMsj += "Tahsilat var iptal edilemez \n";
                else if (_ToplamTakAnaParaIptal > 0) HataMsj += "İptal tahakkuk var iptal edilemez \n";
                else if (_1TakTahsilSifir > 0) HataMsj += "Tahakkuk iptal hareketi var iptal edilemez \n";
                else if (_1TakMakbuzIptalTahsil > 0) HataMsj += "Tahsilat hareketi var iptal edilemez \n";
                else
                {
                    BvkTahakkukDetayCL _TakDetay = new BvkTahakkukCI().TahakkukDetayOkuId(Id);

                    // The stamp with log number, user and system date is written just before the
                    // delete, in the same way as in the accrual.
                    SqlStr = string.Format(@"UPDATE BVKTAHAKKUKDETAY
                                SET 
                                LOGISLEMNO = {0},
                                SONKAYITKULLANICIID = {1},
                                SONKAYITTARIHI = {2}
                                WHERE ID = " + SqlVtIslem.SqlKolonEkle(Id),
                    SqlVtIslem.SqlKolonEkle(logIslemNo),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                    SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));

                    VtIslem.ExecuteNonQuery(SqlStr);

                    // The delete is wrapped so that one failing row adds the exception text and
                    // skips its success line, without ending the cancellation of the other rows.
                    SqlStr = "DELETE BVKTAHAKKUKDETAY WHERE ID = " + SqlVtIslem.SqlKolonEkle(Id);
                    try {
                        VtIslem.ExecuteNonQuery(SqlStr);
                    }
                    catch (Exception ex){
                        HataMsj += "İptal gerçekleştirilemedi  " + ex.ToString();
                        continue;
                    }
                    HataMsj += "İptal gerçekleştirildi \n";
                }
            }

            // An empty message means no row passed the year check, so a "not found" line is
            // returned.
            if (HataMsj.Length <= 0) HataMsj = "Tahakkuk bulunamadı \n";
            // The collected lines are appended to IslemSonuc, so one call can report success for
            // some rows and refusals for others.
            _Liste.IslemSonuc += HataMsj;
            return _Liste;

        }

    }
}
