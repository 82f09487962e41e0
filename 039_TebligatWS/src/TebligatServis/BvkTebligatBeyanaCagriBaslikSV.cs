/*
 * Reads, saves and cancels notice header rows in BVKTEBBEYANACAGRIBASLIK together with their
 * BVKTEBBEYANACAGRIDETAY detail rows, and around them supplies register (BVKSICIL) records,
 * parameter sets, lookup tables and report formats. Every public method first hands the request's
 * ServisKontrol to ServisIstekIslemCI.IstekKontrol before any database work, then either delegates
 * to a CI class or runs SQL through VtIslem, and returns a newly built result object rather than
 * the incoming one. Islem and SicilIslem dispatch on a command string and return null for any
 * command they do not know. Writes that touch header, detail and BVKSICIL rows together run inside
 * one TransactionScope and stamp each row with one LogIslemNo built from DateTime.Now.Ticks, so
 * any return before Complete leaves that scope uncommitted. Table results travel by name (DETAY,
 * TABLO, TEBLIGSEKLI, KURUMRAPORLARI, BOLGELER) inside the result's DataSet.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Transactions;
using System.Linq;
using System.Security.Cryptography;

using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.WS.CIslem;

using BireyKurum.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using Numarataj.WS.CIslem;
using Kent.Common;
using Tebligat.WS.CIslem;
using Tebligatlar.WS.CIslem;
using Kent;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;


namespace Tebligat.WS.TebligatServis
{
    /// <summary>
    /// Holds no fields: every method creates its CI helpers per call, so nothing is shared between
    /// requests and the methods can be called in any order.
    /// </summary>
    public class BvkTebligatBeyanaCagriBaslikSV : Tebligat.Lib.CInterface.IBvkTebligatBeyanaCagriBaslikSV
    {

        /// <summary>
        /// Dispatches on an exact, case-sensitive match of komut; each branch makes one CI call,
        /// stores its result in the matching member of Sonuc and returns at once, so later branches
        /// never run. An unrecognised command returns null, not an empty result, so callers must
        /// check for null.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType Islem(string komut, BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            // Runs before any command is matched, so the request check applies even to commands
            // that end up returning null.
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Computed for every command, but within Islem only the KAYITPARAMETRE branch uses it.
            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            #region OKU
            if (komut == "OKUID")
            {
                // Only Id of the incoming header is read; its other fields are ignored.
                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().OkuId(pType.beyanaCagriBaslik.Id);

                return Sonuc;
            }
            else if (komut == "OKUKEY")
            {
                // Looks the header up by its pair of year and TebligatNo instead of by Id.
                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().OkuKey(pType.beyanaCagriBaslik.Yil, pType.beyanaCagriBaslik.TebligatNo);

                return Sonuc;
            }
            else if (komut == "OKUKEYPARAMETRE")
            {
                // The user parameter set is keyed by document type plus user id, both taken from
                // the search fields of pType.
                Sonuc.ParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);

                return Sonuc;
            }
            else if (komut == "OKUKEYPARAMETREBEYANACAGRI")
            {
                Sonuc.BeyanaCagriParametre = new BvkTebligatBeyanaCagriParametreCI().Oku();

                return Sonuc;
            }
            else if (komut == "OKUKEYPARAMETREGENEL")
            {
                Sonuc.GenelParametre = new BvkTebligatGenelParametreCI().Oku();

                return Sonuc;
            }

            #endregion
            #region KAYIT
            else if (komut == "KAYIT")
            {
                // Saves only the header through the CI class; unlike KayitYaz there is no
                // TransactionScope, no log number stamping and no detail rows here.
                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().Kayit(pType.beyanaCagriBaslik, pType.ServisKontrol);

                return Sonuc;
            }
            else if (komut == "KAYITDETAY")
            {
                Sonuc.beyanaCagriDetay = new BvkTebligatBeyanaCagriDetayCI().Kayit(pType.beyanaCagriDetay, pType.ServisKontrol);

                return Sonuc;
            }
            else if (komut == "KAYITODEME")
            {
                Sonuc.odeme = new BvkTebligatOdemeCI().Kayit(pType.odeme, pType.ServisKontrol);

                return Sonuc;
            }
            else if (komut == "KAYITPARAMETRE")
            {
                // The assignment sets LogIslemNo on the parameter object and its value is also the
                // argument to SetDegisenler, all before the save call below.
                pType.ParametreBilgi.SetDegisenler(pType.ParametreBilgi.LogIslemNo = LogIslemNo);

                Sonuc.ParametreBilgi = new BvkTebligatKullaniciParametreCI().Kayit(pType.ParametreBilgi, pType.ServisKontrol);

                return Sonuc;
            }
            #endregion
            #region IPTAL
            else if (komut == "IPTAL")
            {
                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().Iptal(pType.beyanaCagriBaslik, pType.ServisKontrol);

                return Sonuc;
            }
            else if (komut == "IPTALDETAY")
            {
                Sonuc.beyanaCagriDetay = new BvkTebligatBeyanaCagriDetayCI().Iptal(pType.beyanaCagriDetay, pType.ServisKontrol);

                return Sonuc;
            }
            else if (komut == "IPTALODEME")
            {
                Sonuc.odeme = new BvkTebligatOdemeCI().Iptal(pType.odeme, pType.ServisKontrol);

                return Sonuc;
            }
            #endregion
            #region EKRAN
            else if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                // The four navigation commands share one call: komut itself is passed on so
                // KayitKonumlan decides the move from the current aramaYil and aramaKodu.
                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().KayitKonumlan(komut, pType.aramaYil, pType.aramaKodu);

                return Sonuc;
            }
            #endregion
            else if (komut == "SONKOD")
            {
                // Same lookup as OkuSonKodu: only TebligatNo of the result header is filled, from
                // the last code the CI finds for aramaYil.
                Sonuc.beyanaCagriBaslik.TebligatNo = new BvkTebligatBeyanaCagriBaslikCI().OkuSonKod(pType.aramaYil);

                return Sonuc;
            }

            else
                return null;
        }

        /// <summary>
        /// Selects only detail columns (D.*) through a LEFT JOIN from the header matched by year
        /// and TebligatNo. A header without details yields one row whose columns are all null, and
        /// no matching header yields zero rows.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType DetayOku(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string SQL = "";

            SQL = @"SELECT D.* 
                            FROM BVKTEBBEYANACAGRIBASLIK B 
                            LEFT JOIN BVKTEBBEYANACAGRIDETAY D ON D.BVKTEBBEYANACAGRIBASLIKID=B.ID
                            WHERE B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.aramaYil) + @"
                            AND B.TEBLIGATNO=" + SqlVtIslem.SqlKolonEkle(pType.aramaKodu);

            DataTable dt = VtIslem.ExecuteReader(SQL);
            // Named DETAY so the client can pick the table out of dsTebligatBaslikListesi by name.
            dt.TableName = "DETAY";

            Sonuc.dsTebligatBaslikListesi.Tables.Add(dt);

            return Sonuc;
        }

        /// <summary>
        /// Reads the detail rows by header Id (aramaID) rather than by year and number; the table
        /// keeps whatever name the CI gave it.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType KayitDetayOku(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dt = new BvkTebligatBeyanaCagriDetayCI().OkuBaslikIdTable(pType.aramaID);

            Sonuc.dsTebligatBaslikListesi.Tables.Add(dt);

            return Sonuc;
        }

        /// <summary>
        /// Lists report entries (ACIKLAMA, ID, TUR) from SERVISRAPOR that belong to the button id
        /// sent by the client, returned as table KURUMRAPORLARI.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType KurumRaporlariDoldur(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string SQL = "";

            SQL = @"SELECT ACIKLAMA,ID,TUR FROM SERVISRAPOR
                            WHERE BUTTONID =" + SqlVtIslem.SqlKolonEkle(pType.butonId);

            DataTable dt = VtIslem.ExecuteReader(SQL);
            dt.TableName = "KURUMRAPORLARI";

            Sonuc.dsTebligatBaslikListesi.Tables.Add(dt);

            return Sonuc;
        }

        /// <summary>
        /// This and the next three methods pass the report format in RaporFormatType.Rapor to
        /// RaporFormatCI: reading the fixed format, updating it, reading a report by Id and saving
        /// one.
        /// </summary>
        public DestekBeyanaCagriRaporType RaporSabitOku(DestekBeyanaCagriRaporType pType)
        {
            DestekBeyanaCagriRaporType Sonuc = new DestekBeyanaCagriRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Sonuc.RaporFormatType.Rapor = new RaporFormatCI().SabitOku(pType.RaporFormatType.Rapor);

            return Sonuc;
        }

        public DestekBeyanaCagriRaporType RaporSabitUpdate(DestekBeyanaCagriRaporType pType)
        {
            DestekBeyanaCagriRaporType Sonuc = new DestekBeyanaCagriRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Only the update outcome is returned in UpdateSonuc; RaporFormatType.Rapor of the
            // result is not filled here.
            Sonuc.UpdateSonuc = new RaporFormatCI().SabitUpdate(pType.RaporFormatType.Rapor);

            return Sonuc;
        }

        public DestekBeyanaCagriRaporType KurumRaporOku(DestekBeyanaCagriRaporType pType)
        {
            DestekBeyanaCagriRaporType Sonuc = new DestekBeyanaCagriRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Sonuc.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuId(pType.RaporFormatType.Rapor.Id);

            return Sonuc;
        }

        public DestekBeyanaCagriRaporType KurumRaporYaz(DestekBeyanaCagriRaporType pType)
        {
            DestekBeyanaCagriRaporType Sonuc = new DestekBeyanaCagriRaporType();

            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Passes ServisKontrol along with the report, as the other write calls in this class
            // do.
            Sonuc.RaporFormatType.Rapor = new RaporFormatCI().RaporKayitDeneme(pType.RaporFormatType.Rapor, pType.ServisKontrol);

            return Sonuc;
        }

        /// <summary>
        /// Register counterpart of Islem: OKUID and OKUKEY load a BVKSICIL record and add its flat
        /// address, SONKOD returns the last code for a taxpayer type, and any other command returns
        /// null.
        /// </summary>
        public BeyanaCagriSicilType SicilIslem(string komut, BeyanaCagriSicilType pType)
        {
            BeyanaCagriSicilType Sonuc = new BeyanaCagriSicilType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKUID")
            {
                Sonuc.Sicil = new BvkSicilCI().OkuId(pType.Sicil.Id);

                // The database function fn_bvksiciladres builds the address from the register Id;
                // ExecuteScalar keeps one value and KentString turns it into the DuzAdres string.
                string SQLA = @"select fn_bvksiciladres("+SqlVtIslem.SqlKolonEkle(Sonuc.Sicil.Id) + ") from bvksicil";

                Sonuc.Sicil.DuzAdres = ObjeDonustur.KentString( BelmeRo.WS.Vt.VtIslem.ExecuteScalar(SQLA) );

                return Sonuc;
            }
            else if (komut == "OKUKEY")
            {
                Sonuc.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

                string SQLA = @"select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(Sonuc.Sicil.Id) + ") from bvksicil";

                Sonuc.Sicil.DuzAdres = ObjeDonustur.KentString(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(SQLA));

                // The file number is looked up only when the key matched a record; otherwise
                // ReklamDosyaNo keeps the value the new result object starts with.
                if (Sonuc.Sicil.KayitVarmi)
                {
                    // BOLUMTIPI=4 is a fixed filter of this query, and KentLong converts the
                    // scalar to a long.
                    string SQLB = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(Sonuc.Sicil.Id);

                    Sonuc.ReklamDosyaNo =ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(SQLB));
                }
                return Sonuc;
            }
            else if (komut == "SONKOD")
            {
                // MukelefTipi is cast to int because OkuSonKod takes the type as an integer; only
                // Kodu of the result register is filled.
                Sonuc.Sicil.Kodu = new BvkSicilCI().OkuSonKod((int)pType.Sicil.MukelefTipi);

                return Sonuc;
            }
            else
                return null;
        }

        /// <summary>
        /// Loads the region list that the screen offers before editing, as the other notice
        /// headers do. The table is named BOLGELER so clients find it by name.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType SabitYukleme(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            DataTable dtBolge = new SbtBolgeCI().BolgeListe(0, 0, "");
            dtBolge.TableName = "BOLGELER";
            Sonuc.dsTebligatBaslikListesi.Tables.Add(dtBolge);

            return Sonuc;
        }

        /// <summary>
        /// Returns the last TebligatNo for aramaYil inside an otherwise empty header, the same as
        /// the SONKOD command of Islem.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType OkuSonKodu(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Sonuc.beyanaCagriBaslik.TebligatNo = new BvkTebligatBeyanaCagriBaslikCI().OkuSonKod(pType.aramaYil);

            return Sonuc;
        }

        /// <summary>
        /// Same read as the OKUKEY command of Islem, offered as its own method.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType KayitOku(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().OkuKey(pType.beyanaCagriBaslik.Yil, pType.beyanaCagriBaslik.TebligatNo);

            return Sonuc;
        }

        /// <summary>
        /// Same steps as the OKUKEY branch of SicilIslem without the command dispatch: register by
        /// Kodu, then flat address, then file number only when a record was found.
        /// </summary>
        public BeyanaCagriSicilType SicilOkuKey(BeyanaCagriSicilType pType)
        {
            BeyanaCagriSicilType Sonuc = new BeyanaCagriSicilType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Sonuc.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

            string SQLA = @"select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(Sonuc.Sicil.Id) + ") from bvksicil";

            Sonuc.Sicil.DuzAdres = ObjeDonustur.KentString(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(SQLA));

            if (Sonuc.Sicil.KayitVarmi)
            {
                string SQLB = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(Sonuc.Sicil.Id);

                Sonuc.ReklamDosyaNo = ObjeDonustur.KentLong(BelmeRo.WS.Vt.VtIslem.ExecuteScalar(SQLB));
            }
            return Sonuc;

        }

        /// <summary>
        /// Saves a header and, for a new header, its detail rows in one transaction. When the saved
        /// header is in state 2 with IadeTebligatGonderilmeyecek set to 1, it also marks the
        /// matching BVKSICIL row with TEBLIGATGONDERILMEZ = 1. The first failing step sets
        /// IslemSonuc false, copies its message into IslemSonucAciklama and returns without
        /// committing.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType KayitYaz(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // Captured before the save, since Kayit may give a new header an Id. For example, Id 0
            // means a new header, so the detail rows are saved; Id 15 means an existing header is
            // being changed, so DetayList is not touched.
            bool BaslikDegisiklik = pType.beyanaCagriBaslik.Id > 0;
            string SQL = "";

            // The header save, the register update and each detail save must all succeed for
            // Complete to be reached; any earlier return or exception leaves the scope without
            // Complete, and work enlisted in it is rolled back.
            using (TransactionScope tsc = new TransactionScope())
            {
                // The same LogIslemNo goes on the header here and on each detail below, tying the
                // rows of one save together.
                pType.beyanaCagriBaslik.SetDegisenler(pType.beyanaCagriBaslik.LogIslemNo = LogIslemNo);

                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().Kayit(pType.beyanaCagriBaslik, pType.ServisKontrol);

                // KayitEdildimi reports whether the CI save succeeded; the CI's own SonucAciklama
                // is passed back unchanged.
                if (!Sonuc.beyanaCagriBaslik.KayitEdildimi)
                {
                    Sonuc.IslemSonuc = false;
                    Sonuc.IslemSonucAciklama = Sonuc.beyanaCagriBaslik.SonucAciklama;
                    tsc.Dispose();

                    return Sonuc;
                }

                // Tested on the saved header in Sonuc, not on the request, so the values the CI
                // stored are the ones that decide. Both conditions must hold: state 2 alone does
                // not update the register.
                if (Sonuc.beyanaCagriBaslik.TebligDurumu == 2 && Sonuc.beyanaCagriBaslik.IadeTebligatGonderilmeyecek == 1)
                {
                    try
                    {
                        // Updates the register row whose KODU equals the header's SicilKodu,
                        // stamping the same log number, the requesting user and the system date
                        // from ServisKontrol; every value is written through SqlKolonEkle like the
                        // other queries here.
                        SQL = string.Format(@"UPDATE BVKSICIL
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    TEBLIGATGONDERILMEZ = 1
                                    WHERE KODU = " + SqlVtIslem.SqlKolonEkle(Sonuc.beyanaCagriBaslik.SicilKodu)
                                    , SqlVtIslem.SqlKolonEkle(LogIslemNo)
                                    , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                    , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    );


                        VtIslem.ExecuteNonQuery(SQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException oe)
                    {
                        Sonuc.IslemSonuc = false;
                        Sonuc.IslemSonucAciklama = oe.Message;
                        tsc.Dispose();

                        return Sonuc;
                    }
                }

                if (!BaslikDegisiklik)
                {
                    // Each detail is linked to the header Id returned by the save just above, so
                    // for a new header the details reach the database under the freshly assigned
                    // Id. Saving stops at the first failed detail, and on success
                    // Sonuc.beyanaCagriDetay holds only the last saved detail.
                    foreach (Tebligat.Lib.CLib.BvkTebligatBeyanaCagriDetayCL tebDetay in pType.DetayList)
                    {
                        tebDetay.SetDegisenler(tebDetay.BvkTebligatBeyanaCagriBaslikId = Sonuc.beyanaCagriBaslik.Id);
                        tebDetay.SetDegisenler(tebDetay.LogIslemNo = LogIslemNo);

                        Sonuc.beyanaCagriDetay = new BvkTebligatBeyanaCagriDetayCI().Kayit(tebDetay, pType.ServisKontrol);
                        if (!Sonuc.beyanaCagriDetay.KayitEdildimi)
                        {
                            Sonuc.IslemSonuc = false;
                            Sonuc.IslemSonucAciklama = Sonuc.beyanaCagriDetay.SonucAciklama;
                            tsc.Dispose();

                            return Sonuc;
                        }
                    }
                }
                // Reached only when every step succeeded; Complete is the single point where the
                // transaction is allowed to commit.
                Sonuc.IslemSonuc = true;
                tsc.Complete();
            }
            return Sonuc;
        }

        /// <summary>
        /// Mirror of KayitYaz for cancelling: the header is cancelled through Iptal and checked
        /// with IptalEdildimi. Detail rows from DetayList are cancelled only when the incoming
        /// header Id was not above zero. There is no register update.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType KayitIptal(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            // Decided from the Id sent by the client before the cancel call, exactly as in
            // KayitYaz.
            bool BaslikDegisiklik = pType.beyanaCagriBaslik.Id > 0;

            using (TransactionScope tsc = new TransactionScope())
            {
                pType.beyanaCagriBaslik.SetDegisenler(pType.beyanaCagriBaslik.LogIslemNo = LogIslemNo);

                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().Iptal(pType.beyanaCagriBaslik, pType.ServisKontrol);
                if (!Sonuc.beyanaCagriBaslik.IptalEdildimi)
                {
                    Sonuc.IslemSonuc = false;
                    Sonuc.IslemSonucAciklama = Sonuc.beyanaCagriBaslik.SonucAciklama;
                    tsc.Dispose();

                    return Sonuc;
                }

                if (!BaslikDegisiklik)
                {
                    foreach (Tebligat.Lib.CLib.BvkTebligatBeyanaCagriDetayCL tebDetay in pType.DetayList)
                    {
                        // Each detail gets the Id of the header returned by Iptal before its own
                        // cancel call.
                        tebDetay.SetDegisenler(tebDetay.BvkTebligatBeyanaCagriBaslikId = Sonuc.beyanaCagriBaslik.Id);

                        tebDetay.SetDegisenler(tebDetay.LogIslemNo = LogIslemNo);

                        Sonuc.beyanaCagriDetay = new BvkTebligatBeyanaCagriDetayCI().Iptal(tebDetay, pType.ServisKontrol);
                        if (!Sonuc.beyanaCagriDetay.IptalEdildimi)
                        {
                            Sonuc.IslemSonuc = false;
                            Sonuc.IslemSonucAciklama = Sonuc.beyanaCagriDetay.SonucAciklama;
                            tsc.Dispose();

                            return Sonuc;
                        }
                    }
                }

                Sonuc.IslemSonuc = true;
                tsc.Complete();
            }

            return Sonuc;
        }

        /// <summary>
        /// Builds a filtered header list. Each filter is added only when its value is above zero or
        /// is a valid date, and each one starts with AND so it can follow the fixed B.ID&gt;0
        /// condition. For example, BslBelgeNo 10 and BtsBelgeNo 20 keep TebligatNo from 10 to 20
        /// inclusive, while both at 0 add no TebligatNo condition.
        /// </summary>
        public BeyanaCagriListesiType BeyanaCagriListesi(BeyanaCagriListesiType pType)
        {
            BeyanaCagriListesiType Sonuc = new BeyanaCagriListesiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SQLARA = "";
            if (pType.BelgeYili > 0)
                SQLARA = SQLARA + " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);
            if (pType.BslBelgeNo > 0)
                SQLARA = SQLARA + " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);
            if (pType.BtsBelgeNo > 0)
                SQLARA = SQLARA + " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);
            if (pType.BslSicilKodu > 0)
                SQLARA = SQLARA + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                SQLARA = SQLARA + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi))
                SQLARA = SQLARA + " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi))
                SQLARA = SQLARA + " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);

            // The client sends the state shifted up by one so that 0 can mean no filter: 1 selects
            // stored state 0, and 3 selects stored state 2, which the list labels 'İade Edilmiş'.
            if (pType.TebligDurumu > 0)
                SQLARA = SQLARA + " AND B.TEBLIGDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.TebligDurumu - 1);
            // Same shift by one for the cancel state: 1 selects stored 0 and 2 selects stored 1.
            if (pType.IptalDurumu > 0)
                SQLARA = SQLARA + " AND B.IPTALDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.IptalDurumu - 1);

            string SQL = "";

            // DECODE turns stored codes into display labels; a code not listed in a DECODE comes
            // out as null. Rows are ordered by year and then TebligatNo.
            SQL = string.Format(@"SELECT B.YILI,B.TEBLIGATNO,DECODE(B.IPTALDURUMU,0,'Aktif',1,'Pasif') AS IPTALDURUMU,
                            DECODE(B.TEBLIGDURUMU,0,'İlk Kayıt',1,'Tebliğ Edilmiş',2,'İade Edilmiş') AS TEBLIGDURUMU,
                            B.SICILKODU,B.BELGETARIHI,B.DUZENLEYEN,B.GONDERILDIGIADRES
                            
                            FROM BVKTEBBEYANACAGRIBASLIK B
                            
                            WHERE B.ID>0 {0}
                            
                            ORDER BY B.YILI,B.TEBLIGATNO", SQLARA);

            DataTable dt = VtIslem.ExecuteReader(SQL);
            dt.TableName = "TABLO";
            Sonuc.Data.Tables.Add(dt);
            return Sonuc;
        }

        /// <summary>
        /// Returns the three parameter sets in one call, the same reads that the commands
        /// OKUKEYPARAMETREBEYANACAGRI, OKUKEYPARAMETREGENEL and OKUKEYPARAMETRE of Islem make one
        /// by one.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType BeyanCagriParametrelerOku(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            Sonuc.BeyanaCagriParametre = new BvkTebligatBeyanaCagriParametreCI().Oku();
            Sonuc.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
            Sonuc.ParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);

            return Sonuc;
        }

        /// <summary>
        /// Lists headers that are still open for entry, meaning cancel state 0 and state 0, with
        /// the same optional year, number, register code and date filters as BeyanaCagriListesi. It
        /// also returns the BVKTEBLIGSEKLI lookup so the client gets both tables in one call.
        /// </summary>
        public Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType)
        {
            Teblig_IadeGirisiType Sonuc = new Teblig_IadeGirisiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            string SQLARA = "";
            if (pType.BelgeYili > 0)
                SQLARA = SQLARA + " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);
            if (pType.BslBelgeNo > 0)
                SQLARA = SQLARA + " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);
            if (pType.BtsBelgeNo > 0)
                SQLARA = SQLARA + " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);
            if (pType.BslSicilKodu > 0)
                SQLARA = SQLARA + " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0)
                SQLARA = SQLARA + " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi))
                SQLARA = SQLARA + " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi))
                SQLARA = SQLARA + " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);

            string SQL = "";

            // ADET counts the detail rows per header through a grouped LEFT JOIN, so a header
            // without details gets null rather than 0. ADISOYADI joins ADI and SOYADI with one
            // space.
            SQL = string.Format(@"SELECT B.ID, B.YILI, B.TEBLIGATNO, B.BELGETARIHI, B.SICILKODU, B.ADI||' '||B.SOYADI AS ADISOYADI,D.ADET
                                            FROM BVKTEBBEYANACAGRIBASLIK B 
                                            LEFT JOIN (SELECT COUNT(ID) AS ADET,BVKTEBBEYANACAGRIBASLIKID 
                                                        FROM BVKTEBBEYANACAGRIDETAY 
                                                        GROUP BY BVKTEBBEYANACAGRIBASLIKID) D ON D.BVKTEBBEYANACAGRIBASLIKID=B.ID                                                       
                                            WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0  {0}                     
                                            ORDER BY B.YILI,B.TEBLIGATNO", SQLARA);

            DataTable dt = VtIslem.ExecuteReader(SQL);
            dt.TableName = "TABLO";

            // Same lookup query as TebligSekliDoldur, returned under the same table name
            // TEBLIGSEKLI.
            SQL = @"SELECT ID, ADI 
                        FROM BVKTEBLIGSEKLI
                        ORDER BY ID";
            DataTable dt2 = VtIslem.ExecuteReader(SQL);
            dt2.TableName = "TEBLIGSEKLI";

            Sonuc.Data.Tables.Add(dt);
            Sonuc.Data.Tables.Add(dt2);

            return Sonuc;
        }

        /// <summary>
        /// Runs the header part of KayitYaz: saves the header under a new log number and applies
        /// the same BVKSICIL TEBLIGATGONDERILMEZ update when the saved header is in state 2 with
        /// IadeTebligatGonderilmeyecek set to 1. No detail rows are written, and any failure
        /// returns before Complete.
        /// </summary>
        public Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType)
        {
            Teblig_IadeGirisiType Sonuc = new Teblig_IadeGirisiType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string SQL = "";

            using (TransactionScope tsc = new TransactionScope())
            {
                pType.beyanaCagriBaslik.SetDegisenler(pType.beyanaCagriBaslik.LogIslemNo = LogIslemNo);

                Sonuc.beyanaCagriBaslik = new BvkTebligatBeyanaCagriBaslikCI().Kayit(pType.beyanaCagriBaslik, pType.ServisKontrol);

                if (!Sonuc.beyanaCagriBaslik.KayitEdildimi)
                {
                    Sonuc.IslemSonuc = false;
                    Sonuc.IslemSonucAciklama = Sonuc.beyanaCagriBaslik.SonucAciklama;
                    tsc.Dispose();

                    return Sonuc;
                }

                if (Sonuc.beyanaCagriBaslik.TebligDurumu == 2 && Sonuc.beyanaCagriBaslik.IadeTebligatGonderilmeyecek == 1)
                {
                    try
                    {
                        SQL = string.Format(@"UPDATE BVKSICIL
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    TEBLIGATGONDERILMEZ = 1
                                    WHERE KODU = " + SqlVtIslem.SqlKolonEkle(Sonuc.beyanaCagriBaslik.SicilKodu)
                                    , SqlVtIslem.SqlKolonEkle(LogIslemNo)
                                    , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                    , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    );


                        VtIslem.ExecuteNonQuery(SQL);
                    }
                    catch (Oracle.DataAccess.Client.OracleException oe)
                    {
                        Sonuc.IslemSonuc = false;
                        Sonuc.IslemSonucAciklama = oe.Message;
                        tsc.Dispose();

                        return Sonuc;
                    }
                }

                Sonuc.IslemSonuc = true;
                tsc.Complete();
            }

            return Sonuc;
        }

        /// <summary>
        /// Same steps as the KAYITPARAMETRE command of Islem: a fresh log number is stamped on the
        /// parameter object and then saved through the CI.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType KullaniciParametreKayitYaz(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);

            pType.ParametreBilgi.SetDegisenler(pType.ParametreBilgi.LogIslemNo = LogIslemNo);

            Sonuc.ParametreBilgi = new BvkTebligatKullaniciParametreCI().Kayit(pType.ParametreBilgi, pType.ServisKontrol);

            return Sonuc;
        }


        /// <summary>
        /// Returns every BVKTEBLIGSEKLI row (ID, ADI) ordered by ID as table TEBLIGSEKLI.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType TebligSekliDoldur(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string SQL = "";

            SQL = @"SELECT ID, ADI 
                        FROM BVKTEBLIGSEKLI
                        ORDER BY ID";

            DataTable dt = VtIslem.ExecuteReader(SQL);
            dt.TableName = "TEBLIGSEKLI";

            Sonuc.dsTebligatBaslikListesi.Tables.Add(dt);

            return Sonuc;
        }

        /// <summary>
        /// Writes BeyanId into POSTAUCRETIBEYANID of the header whose Id was sent, together with a
        /// new log number, the requesting user and the system date. It runs as a single UPDATE
        /// outside any TransactionScope and returns no header data.
        /// </summary>
        public BvkTebligatBeyanaCagriBaslikType PostaUcretiBeyanId(BvkTebligatBeyanaCagriBaslikType pType)
        {
            BvkTebligatBeyanaCagriBaslikType Sonuc = new BvkTebligatBeyanaCagriBaslikType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            string LogIslemNo = ObjeDonustur.KentString(DateTime.Now.Ticks);
            string SQL = "";

            try
            {
                SQL = string.Format(@"UPDATE BVKTEBBEYANACAGRIBASLIK
                                    SET 
                                    LOGISLEMNO = {0},
                                    SONKAYITKULLANICIID = {1},
                                    SONKAYITTARIHI = {2},
                                    POSTAUCRETIBEYANID = {3}
                                    WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.beyanaCagriBaslik.Id)
                                    , SqlVtIslem.SqlKolonEkle(LogIslemNo)
                                    , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId)
                                    , SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih)
                                    , SqlVtIslem.SqlKolonEkle(pType.BeyanId)
                                    );


                VtIslem.ExecuteNonQuery(SQL);
            }
            catch (Oracle.DataAccess.Client.OracleException oe)
            {
                Sonuc.IslemSonuc = false;
                Sonuc.IslemSonucAciklama = oe.Message;
            }

            return Sonuc;
        }
    }
}
