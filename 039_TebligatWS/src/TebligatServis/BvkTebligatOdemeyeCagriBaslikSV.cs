/*
 * Manages payment-call notices for registry entries (sicil). Each notice is a header row in
 * BVKTEBODEMEYECAGRIBASLIK with debt lines in BVKTEBODEMEYECAGRIDETAY. Every public method first
 * passes the request's ServisKontrol to IP.IstekKontrol, then either delegates to a CI class or
 * runs Oracle SQL through VtIslem, and packs the result into a newly built response object. Reads
 * hand back DataTables renamed for the client (BORC, DETAY, BASLIK, TABLO, TEBLIGSEKLI and others)
 * inside the response's DataSet. Multi-row writes in KayitYaz, KayitIptal, TopluIptalIslemi,
 * Teblig_IadeGirisIslemi and PostaUcretiBeyanId run inside one TransactionScope, stamp the rows
 * they touch with a shared LogIslemNo taken from the current tick count, and call Complete only
 * after every step reported success. The class keeps no fields, so calls share state only through
 * the database, and the string dispatchers Islem, SicilIslem and KullaniciParametreIslem return
 * null for any komut they do not recognise.
 */
using System;
using System.Data;
using System.Text;
using Kent.Common;
using BelmeRo.WS;
using BelmeRo.WS.CIslem;
using BelmeRo.WS.Vt;
using BelmeRo.Lib.Vt;
using BireyKurum.WS.CIslem;
using BireyKurum.Lib.CLib;
using Tebligat.WS.CIslem;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.WS.CIslem;
using System.Transactions;
using Oracle.DataAccess.Client;
using Tebligat.WS.CRapor;
using IP = BelmeRo.WS.CIslem.ServisIstekIslemCI;

namespace Tebligat.WS.TebligatServis
{
    #region BvkTebligatOdemeyeCagriBaslikSV

    /// <summary>
    /// BvkTebligatOdemeyeCagriBaslikSV
    /// </summary>
    public class BvkTebligatOdemeyeCagriBaslikSV : IBvkTebligatOdemeyeCagriBaslikSV
    {
        #region Islem
        /// <summary>
        /// Islem
        /// </summary>
        /// <param name="komut">komut</param>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType Islem(string komut, BvkTebligatOdemeyeCagriBaslikType pType)
        {

            // Each branch below fills only the one member of this fresh object that its command
            // produces, so the caller has to read the member that matches the komut it sent.
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            // Runs before the command text is looked at, so even a komut that matches nothing and
            // ends in a null reply has gone through the request check first.
            IP.IstekKontrol(pType.ServisKontrol);

            // Commands are matched by exact, case-sensitive string equality; for example "okuid"
            // matches no branch and the method returns null.
            if (komut == "OKUID")
            {
                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().OkuId(pType.odemeyeCagriBaslik.Id);


                return lcType;
            }

            if (komut == "OKUKEY")
            {
                // Looks the header up by its natural key, year plus notice number, rather than by
                // Id; KayitOku performs the same read as a separate method.
                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().OkuKey(pType.odemeyeCagriBaslik.Yil, pType.odemeyeCagriBaslik.TebligatNo);


                return lcType;
            }

            if (komut == "OKUKEYPARAMETRE")
            {
                // The user parameter row is keyed by the search fields aramaBelgeTipi and
                // aramaKullaniciID, not by anything inside ParametreBilgi.
                lcType.ParametreBilgi = new Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);

                return lcType;
            }
            if (komut == "OKUODEMEYECAGRIPARAMETRE")
            {
                lcType.OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCI().Oku();

                return lcType;
            }

            if (komut == "OKUKEYPARAMETREGENEL")
            {
                lcType.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
                return lcType;
            }

            if (komut == "KAYIT")
            {
                // Saves a single header on its own, with no detail lines and no TransactionScope
                // of its own; KayitYaz is the path that saves a header together with its lines.
                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().Kayit(pType.odemeyeCagriBaslik, pType.ServisKontrol);
                return lcType;
            }

            if (komut == "KAYITDETAY")
            {
                // Saves one detail line independently of its header; nothing here checks that the
                // header exists or ties the two writes together.
                lcType.odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCI().Kayit(pType.odemeyeCagriDetay, pType.ServisKontrol);
                return lcType;
            }

            if (komut == "KAYITODEME")
            {
                // Payment records are saved through their own CI class and land in the odeme
                // member of the reply.
                lcType.odeme = new BvkTebligatOdemeCI().Kayit(pType.odeme, pType.ServisKontrol);
                return lcType;
            }

            if (komut == "KAYITPARAMETRE")
            {
                lcType.ParametreBilgi = new Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI().Kayit(pType.ParametreBilgi, pType.ServisKontrol);
                return lcType;
            }

            if (komut == "IPTAL")
            {
                // Cancels only the header; detail lines are cancelled separately through
                // IPTALDETAY, or together with the header in TopluIptalIslemi.
                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().Iptal(pType.odemeyeCagriBaslik, pType.ServisKontrol);
                return lcType;
            }

            if (komut == "IPTALDETAY")
            {
                lcType.odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCI().Iptal(pType.odemeyeCagriDetay, pType.ServisKontrol);
                return lcType;
            }

            if (komut == "IPTALODEME")
            {
                lcType.odeme = new BvkTebligatOdemeCI().Iptal(pType.odeme, pType.ServisKontrol);
                return lcType;
            }





            // The four navigation commands share one call, and the komut text itself is passed on,
            // so KayitKonumlan receives which of first, previous, next or last was asked, relative
            // to aramaYil and aramaKodu.
            if (komut == "KAYITILK" || komut == "KAYITONCEKI" || komut == "KAYITSONRAKI" || komut == "KAYITSON")
            {
                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().KayitKonumlan(komut, pType.aramaYil, pType.aramaKodu);
                return lcType;
            }

            if (komut == "SONKOD")
            {
                // Only TebligatNo of the reply header is set, and OkuSonKod is given the year
                // alone; OkuSonKodu performs the same read as its own method.
                lcType.odemeyeCagriBaslik.TebligatNo = new BvkTebligatOdemeyeCagriBaslikCI().OkuSonKod(pType.aramaYil);
                return lcType;
            }



            // Reached for any komut not matched above, so callers must be ready for a null reply.
            return null;

        }

        #endregion Islem

        #region BorcDoldur
        /// <summary>
        /// Borc Doldur
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lsTablo</returns>
        public DataTable BorcDoldur(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            DataTable lsTablo = new DataTable("");

            IP.IstekKontrol(pType.ServisKontrol);

            // Forwards the search fields unchanged to BvkTebligatCI.BorcOku, with a fixed 0 in the
            // sixth position; the BorcOku method of this class further down is a separate SQL
            // query and is not used here.
            lsTablo = new BvkTebligatCI().BorcOku(pType.aramaSicilNo, pType.aramaSonOdemeTarih, pType.aramaTablo, pType.aramaBalikIdler, pType.aramaGonderim, 0, pType.DetayliAramaType);

            return lsTablo;
        }
        #endregion BorcDoldur

        #region TebligatOdemeBorcDoldur
        /// <summary>
        /// TebligatOdemeBorcDoldur
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lsTablo</returns>
        public DataTable TebligatOdemeBorcDoldur(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            DataTable lsTablo = new DataTable("");

            IP.IstekKontrol(pType.ServisKontrol);

            // Returns the debts already recorded on one existing notice, identified by its year
            // and code.
            lsTablo = new BvkTebligatCI().TebligatOdemeyeCagriBorcOku(pType.aramaYil, pType.aramaKodu);

            return lsTablo;
        }
        #endregion TebligatOdemeBorcDoldur

        #region RaporYazdir
        /// <summary>
        /// RaporYazdir
        /// </summary>
        /// <param name="paramIslem">paramIslem</param>
        /// <returns>pIslem.dsTebligatBaslikListesi</returns>
        public DataSet RaporYazdir(BvkTebligatOdemeyeCagriBaslikType paramIslem)
        {
            // This object is only a holder for the DataSet; the DataSet itself is returned, not
            // the wrapper.
            Tebligat.Lib.CInterface.BvkTebligatOdemeBaslikType pIslem = new Tebligat.Lib.CInterface.BvkTebligatOdemeBaslikType();
            IP.IstekKontrol(paramIslem.ServisKontrol);

            // The data comes from BvkTebligatOdemeBaslikCI.RuhsatYazdir keyed by aramaKodu alone;
            // the RuhsatYazdir method of this class uses BvkTebligatIhtarnameBaslikCI instead.
            pIslem.dsTebligatBaslikListesi = new BvkTebligatOdemeBaslikCI().RuhsatYazdir(paramIslem.aramaKodu);


            return pIslem.dsTebligatBaslikListesi;
        }
        #endregion RaporYazdir

        #region TebligSekliDoldur
        /// <summary>
        /// TebligSekliDoldur
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType TebligSekliDoldur(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);
            String lsQry = "";
            // Lookup list of delivery methods ordered by ID; Teblig_IadeGirisListesi returns the
            // same rows under the same table name, TEBLIGSEKLI.
            lsQry = "SELECT ID, ADI \r\n                        FROM BVKTEBLIGSEKLI\r\n                        ORDER BY ID";

            DataTable lsTablo = VtIslem.ExecuteReader(lsQry);

            // The client finds the table by this name inside dsTebligatBaslikListesi, so renaming
            // it would break the lookup on the client side.
            lsTablo.TableName = "TEBLIGSEKLI";
            lcType.dsTebligatBaslikListesi.Tables.Add(lsTablo);

            return lcType;
        }
        #endregion TebligSekliDoldur

        #region RaporSabitOku
        /// <summary>
        /// RaporSabitOku
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public DestekOdemeyeCagriRaporType RaporSabitOku(DestekOdemeyeCagriRaporType pType)
        {
            DestekOdemeyeCagriRaporType lcType = new DestekOdemeyeCagriRaporType();
            IP.IstekKontrol(pType.ServisKontrol);
            // Only the report content field is filled from SabitOku; the rest of RaporFormatType
            // in the reply is whatever the new object starts with.
            lcType.RaporFormatType.Rapor = new RaporFormatCI().SabitOku(pType.RaporFormatType.Rapor);
            return lcType;
        }
        #endregion RaporSabitOku

        #region RaporSabitUpdate
        /// <summary>
        /// RaporSabitUpdate
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public DestekOdemeyeCagriRaporType RaporSabitUpdate(DestekOdemeyeCagriRaporType pType)
        {
            DestekOdemeyeCagriRaporType lcType = new DestekOdemeyeCagriRaporType();

            IP.IstekKontrol(pType.ServisKontrol);

            // Only the outcome of the update is returned, not the stored report, so a caller that
            // needs the saved content must call RaporSabitOku again.
            lcType.UpdateSonuc = new RaporFormatCI().SabitUpdate(pType.RaporFormatType.Rapor);

            return lcType;
        }
        #endregion RaporSabitUpdate

        #region SicilIslem
        /// <summary>
        /// SicilIslem
        /// </summary>
        /// <param name="komut">komut</param>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public OdemeyeCagriSicilType SicilIslem(string komut, OdemeyeCagriSicilType pType)
        {

            OdemeyeCagriSicilType lcType = new OdemeyeCagriSicilType();

            IP.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                // After reading by Id, the plain-text address is computed in the database by
                // fn_bvksiciladres and stored in DuzAdres; KAYIT and OKUKEY repeat the same step.
                lcType.Sicil = new BvkSicilCI().OkuId(pType.Sicil.Id);

                // The function's argument is a constant, so every BVKSICIL row yields the same
                // address and the scalar read takes one of those values; if BVKSICIL had no rows
                // at all, the query would return no row.
                String lsAdres = "select fn_bvksiciladres("+SqlVtIslem.SqlKolonEkle(lcType.Sicil.Id)+") from bvksicil";

                lcType.Sicil.DuzAdres = ObjeDonustur.KentString((VtIslem.ExecuteScalar(lsAdres)));

                return lcType;
            }

            if (komut == "OKUKEY")
            {
                // Looks the entry up by its code and, unlike OKUID and KAYIT, also fills
                // ReklamDosyaNo.
                lcType.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

                String lsAdres = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(lcType.Sicil.Id) + ") from bvksicil";

                lcType.Sicil.DuzAdres = ObjeDonustur.KentString((VtIslem.ExecuteScalar(lsAdres)));

                // The file-number query runs only when the code matched a record, so for an
                // unknown code ReklamDosyaNo keeps its default value.
                if (lcType.Sicil.KayitVarmi)
                {
                    // BOLUMTIPI=4 is the section code that the DECODE in KayitDetayOku and BorcOku
                    // labels 'İlan Reklam'; SicilOkuKey runs exactly this query.
                    String lsQry = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(lcType.Sicil.Id);
                    lcType.ReklamDosyaNo = ObjeDonustur.KentLong((VtIslem.ExecuteScalar(lsQry)));
                }
                return lcType;
            }


            if (komut == "SONKOD")
            {
                // The next code depends on the taxpayer type, passed to OkuSonKod as an int; only
                // Kodu is set on the reply, and the rest of Sicil stays as the new object built
                // it.
                lcType.Sicil.Kodu = new BvkSicilCI().OkuSonKod((int)pType.Sicil.MukelefTipi);

                return lcType;
            }

            if (komut == "KAYIT")
            {
                // Saves the entry, then computes its address from the Id carried by the returned
                // record rather than by the input.
                lcType.Sicil = new BvkSicilCI().Kayit(pType.Sicil, pType.ServisKontrol);

                String lsAdres = "select fn_bvksiciladres(" + SqlVtIslem.SqlKolonEkle(lcType.Sicil.Id) + ") from bvksicil";

                lcType.Sicil.DuzAdres = ObjeDonustur.KentString((VtIslem.ExecuteScalar(lsAdres)));

                return lcType;
            }



            // Reached for any komut other than the four handled above.
            return null;

        }
        #endregion SicilIslem

        #region KurumRaporYaz
        /// <summary>
        /// KurumRaporYaz
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public DestekOdemeyeCagriRaporType KurumRaporYaz(DestekOdemeyeCagriRaporType pType)
        {
            DestekOdemeyeCagriRaporType lcType = new DestekOdemeyeCagriRaporType();
            IP.IstekKontrol(pType.ServisKontrol);
            // Saves the report content through RaporKayitDeneme using the caller's ServisKontrol;
            // the reply carries only the report that call returns.
            lcType.RaporFormatType.Rapor = new RaporFormatCI().RaporKayitDeneme(pType.RaporFormatType.Rapor, pType.ServisKontrol);
            return lcType;
        }
        #endregion KurumRaporYaz

        #region KurumRaporlariDoldur
        /// <summary>
        /// KurumRaporlariDoldur
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType KurumRaporlariDoldur(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            IP.IstekKontrol(pType.ServisKontrol);

            String lsQry = "";

            // Lists the reports bound to one button, identified by butonId, with description, Id
            // and type columns; the Ids feed KurumRaporOku.
            lsQry = "SELECT ACIKLAMA,ID,TUR FROM SERVISRAPOR\r\n                            WHERE BUTTONID =" + SqlVtIslem.SqlKolonEkle(pType.butonId);

            DataTable lsTablo = VtIslem.ExecuteReader(lsQry);

            lsTablo.TableName = "KURUMRAPORLARI";
            lcType.dsTebligatBaslikListesi.Tables.Add(lsTablo);

            return lcType;
        }
        #endregion KurumRaporlariDoldur

        #region KurumRaporOku
        /// <summary>
        /// KurumRaporOku
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public DestekOdemeyeCagriRaporType KurumRaporOku(DestekOdemeyeCagriRaporType pType)
        {
            DestekOdemeyeCagriRaporType lcType = new DestekOdemeyeCagriRaporType();
            IP.IstekKontrol(pType.ServisKontrol);
            // Reads one stored report by its Id; the Id normally comes from a row that
            // KurumRaporlariDoldur returned.
            lcType.RaporFormatType.Rapor = new RaporFormatCI().RaporOkuId(pType.RaporFormatType.Rapor.Id);
            return lcType;
        }

        #endregion KurumRaporOku

        #region SabitYukleme
        /// <summary>
        /// SabitYukleme
        /// </summary>
        /// <param name="paramIslem">paramIslem</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType SabitYukleme(BvkTebligatOdemeyeCagriBaslikType paramIslem)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            IP.IstekKontrol(paramIslem.ServisKontrol);

            // The region list is read with arguments 0, 0 and an empty string passed unchanged,
            // and the table is renamed BOLGELER for the client.
            DataTable lsTablo = new SbtBolgeCI().BolgeListe(0, 0, "");
            lsTablo.TableName = "BOLGELER";
            lcType.Data.Tables.Add(lsTablo);

            // Sicil groups are read with arguments 1, 0 and an empty string, and placed directly
            // in SicilGrubuListesi rather than in Data.
            lcType.SicilGrubuListesi = new SbtSicilGrupCI().Liste(1, 0, "");

            // An aggregate without GROUP BY always returns one row; when the year has no notices,
            // that row holds NULL and MaxTebligatNo becomes whatever KentLong makes of it.
            String lsQry = "SELECT MAX(TEBLIGATNO) AS MAXTEBLIGATNO\r\n\r\n                            FROM BVKTEBODEMEYECAGRIBASLIK \r\n\r\n                            WHERE YILI=" + SqlVtIslem.SqlKolonEkle(paramIslem.aramaYil) + " \r\n\r\n                            ORDER BY MAXTEBLIGATNO DESC";

            lcType.MaxTebligatNo = ObjeDonustur.KentLong(VtIslem.ExecuteScalar(lsQry));

            return lcType;
        }
        #endregion SabitYukleme

        #region SicilOkuKey
        /// <summary>
        /// SicilOkuKey
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkSicilOkuType SicilOkuKey(BvkSicilOkuType pType)
        {
            BvkSicilOkuType lcType = new BvkSicilOkuType();

            IP.IstekKontrol(pType.ServisKontrol);

            // Same lookup as the OKUKEY branch of SicilIslem, but without computing the address.
            lcType.Sicil = new BvkSicilCI().OkuKey(pType.Sicil.Kodu);

            if (lcType.Sicil.KayitVarmi)
            {
                String lsQry = "SELECT DOSYANO FROM BVKSICILDOSYANO WHERE BOLUMTIPI=4 AND BVKSICILID=" + SqlVtIslem.SqlKolonEkle(lcType.Sicil.Id);
                // Filled only for an existing entry; otherwise ReklamDosyaNo keeps the value the
                // new reply object starts with.
                lcType.ReklamDosyaNo = ObjeDonustur.KentLong((VtIslem.ExecuteScalar(lsQry)));
            }
            return lcType;
        }
        #endregion SicilOkuKey

        #region KullaniciParametreIslem
        /// <summary>
        /// KullaniciParametreIslem
        /// </summary>
        /// <param name="komut">komut</param>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType KullaniciParametreIslem(string komut, BvkTebligatOdemeyeCagriBaslikType pType)
        {

            // This dispatcher overlaps with Islem: OKUKEY, OKUGENELPARAMETRE and
            // OKUODEMEYECAGRIPARAMETRE read the same data that Islem exposes under other command
            // names, but into KullaniciParametreCL rather than ParametreBilgi.
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            IP.IstekKontrol(pType.ServisKontrol);

            if (komut == "OKUID")
            {
                // Reads the user parameter row by its Id, taken from the KullaniciParametreCL sent
                // by the caller.
                lcType.KullaniciParametreCL = new Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI().OkuId(pType.KullaniciParametreCL.Id);

                return lcType;
            }

            if (komut == "OKUKEY")
            {
                // Keyed by the search fields aramaBelgeTipi and aramaKullaniciID, the same key
                // Islem uses for OKUKEYPARAMETRE.
                lcType.KullaniciParametreCL = new Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);

                return lcType;
            }

            if (komut == "KAYIT")
            {
                // Saves the caller's KullaniciParametreCL; KullaniciParametreKayitYaz makes the
                // same call as its own method.
                lcType.KullaniciParametreCL = new Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI().Kayit(pType.KullaniciParametreCL, pType.ServisKontrol);

                return lcType;
            }


            // Same read that Islem exposes as OKUKEYPARAMETREGENEL.
            if (komut == "OKUGENELPARAMETRE")
            {
                lcType.GenelParametre = new BvkTebligatGenelParametreCI().Oku();

                return lcType;
            }
            if (komut == "OKUODEMEYECAGRIPARAMETRE")
            {
                lcType.OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCI().Oku();

                return lcType;
            }



            // Any other komut yields null.
            return null;

        }
        #endregion KullaniciParametreIslem

        #region RuhsatYazdir
        /// <summary>
        /// RuhsatYazdir
        /// </summary>
        /// <param name="paramIslem">paramIslem</param>
        /// <returns>lcType.dsTebligatBaslikListesi</returns>
        public DataSet RuhsatYazdir(BvkTebligatOdemeyeCagriBaslikType paramIslem)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(paramIslem.ServisKontrol);

            // The data comes from BvkTebligatIhtarnameBaslikCI rather than the payment-call CI
            // classes, keyed by aramaKodu; the wrapper only carries the DataSet back.
            lcType.dsTebligatBaslikListesi = new BvkTebligatIhtarnameBaslikCI().RuhsatYazdir(paramIslem.aramaKodu);


            return lcType.dsTebligatBaslikListesi;
        }
        #endregion RuhsatYazdir

        #region OdemeyeCagriTopluGonderim
        /// <summary>
        /// OdemeyeCagriTopluGonderim
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType OdemeyeCagriTopluGonderim(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            IP.IstekKontrol(pType.ServisKontrol);
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            // BvkTebligatRaporlarCI is called statically with the whole BorcListesiSorguKriteri,
            // and its DataSet replaces Data entirely instead of adding a table to it.
            lcType.Data = BvkTebligatRaporlarCI.OdemeyeCagriTopluGonderim(pType.BorcListesiSorguKriteri);

            return lcType;
        }
        #endregion OdemeyeCagriTopluGonderim

        #region TopluIptalSorgula
        /// <summary>
        /// TopluIptalSorgula
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public TopluIptalOdemeyeCagriType TopluIptalSorgula(TopluIptalOdemeyeCagriType pType)
        {
            TopluIptalOdemeyeCagriType lcType = new TopluIptalOdemeyeCagriType();

            IP.IstekKontrol(pType.ServisKontrol);

            // Shared WHERE fragment: each condition is appended only when its input is positive or
            // a valid date. Every clause uses alias B, so the same text fits both the header query
            // and the detail query below.
            String Qry = "";

            // Example: IslemYili set, BslBelgeNo 10 and every other field 0 gives " AND B.YILI=…
            // AND B.TEBLIGATNO>=10", which filters by year and a lower bound only.
            if (pType.IslemYili > 0) Qry += " AND B.YILI="+SqlVtIslem.SqlKolonEkle( pType.IslemYili) ;
            if (pType.BslBelgeNo > 0) Qry += " AND B.TEBLIGATNO>="+SqlVtIslem.SqlKolonEkle( pType.BslBelgeNo) ;
            if (pType.BtsBelgeNo > 0) Qry += " AND B.TEBLIGATNO<="+SqlVtIslem.SqlKolonEkle( pType.BtsBelgeNo) ;
            if (pType.BslSicilKodu > 0) Qry += " AND B.SICILKODU>="+SqlVtIslem.SqlKolonEkle( pType.BslSicilKodu) ;
            if (pType.BtsSicilKodu > 0) Qry += " AND B.SICILKODU<="+SqlVtIslem.SqlKolonEkle( pType.BtsSicilKodu) ;
            // The document date filters on exact equality here, while OdemeyeCagriListesi accepts
            // a from/to range.
            if(ObjeDonustur.KentIsDate(pType.BelgeTarihi)) Qry += " AND B.BELGETARIHI="+SqlVtIslem.SqlKolonEkle( pType.BelgeTarihi) ;
            // TebligDurumu 1 selects notices still at first record (status 0) and 2 selects
            // returned ones (status 2); any other value, including 0, adds no status filter, and
            // delivered notices (status 1) cannot be selected on their own.
            switch (pType.TebligDurumu)
            {
                case 1:
                    Qry += " AND B.TEBLIGDURUMU=0";
                    break;

                case 2:
                    Qry += " AND B.TEBLIGDURUMU=2";
                    break;
            }
            



            String QryBaslik = "";
            // One row per active header that has at least one line, because the left-joined sum
            // subquery must be non-null. TUTAR, GECIKME and TOPLAM sum the stored line amounts per
            // header; for example, lines of 100+5 and 50+0 give 150, 5 and 155. TEBLIGDURUM labels
            // the status, and IPTALDURUM is 1 only for delivered notices, otherwise 0.
            QryBaslik = "SELECT ID AS BVKTEBODEMEYECAGRIBASLIKID,YILI,TEBLIGATNO,SICILKODU, ADI||' '||SOYADI ADISOYADI,TUTAR,GECIKME,TOPLAM,\r\n                        CASE \r\n                        WHEN B.TEBLIGDURUMU=0 THEN 'İlk Kayıt'\r\n                        WHEN B.TEBLIGDURUMU=1 THEN 'Tebliğ Edildi'\r\n                        WHEN B.TEBLIGDURUMU=2 THEN 'İade Edildi'\r\n                        END TEBLIGDURUM,\r\n                        CASE \r\n                        WHEN B.TEBLIGDURUMU=0 THEN 0\r\n                        WHEN B.TEBLIGDURUMU=1 THEN 1\r\n                        WHEN B.TEBLIGDURUMU=2 THEN 0\r\n                        END IPTALDURUM \r\n                        FROM BVKTEBODEMEYECAGRIBASLIK B\r\n                        LEFT JOIN (SELECT BVKTEBODEMEYECAGRIBASLIKID, SUM(BORCTOPLAM) AS TUTAR,SUM(BORCGECIKME) AS GECIKME, SUM(BORCTOPLAM+BORCGECIKME) TOPLAM\r\n\r\n                                    FROM BVKTEBODEMEYECAGRIDETAY \r\n\r\n                                    GROUP BY BVKTEBODEMEYECAGRIBASLIKID) D ON B.ID=D.BVKTEBODEMEYECAGRIBASLIKID\r\n\r\n                    WHERE B.ID>0 AND B.TEBLIGATNO>0 AND  D.BVKTEBODEMEYECAGRIBASLIKID IS NOT NULL AND B.IPTALDURUMU=0 "+Qry+"\r\n\r\n                    ORDER BY YILI,TEBLIGATNO";

            DataTable pTablo = VtIslem.ExecuteReader(QryBaslik);


            // The header join carries B.IPTALDURUMU=0 in its ON clause, and the WHERE requires
            // B.TEBLIGATNO>0, so lines of cancelled headers drop out despite the LEFT JOIN. Rows
            // come ordered by header Id, so the client can group them under BASLIK rows via
            // BVKTEBODEMEYECAGRIBASLIKID.
            QryBaslik = "SELECT  D.BVKTEBODEMEYECAGRIBASLIKID,D.ACIKLAMA,D.VADETARIHI,D.BORCTOPLAM AS TUTAR,D.BORCGECIKME AS GECIKME,D.BORCTOPLAM+D.BORCGECIKME AS TOPLAM\r\n\r\n                        FROM BVKTEBODEMEYECAGRIDETAY D\r\n                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON D.BVKTEBODEMEYECAGRIBASLIKID=B.ID AND B.IPTALDURUMU=0\r\n\r\n                        WHERE D.ID>0 AND B.TEBLIGATNO>0 "+Qry+"\r\n\r\n                        ORDER BY D.BVKTEBODEMEYECAGRIBASLIKID,D.ACIKLAMA,D.VADETARIHI";

            DataTable pTabloDetay = VtIslem.ExecuteReader(QryBaslik);

            // BASLIK and DETAY both carry BVKTEBODEMEYECAGRIBASLIKID, which is the column that
            // relates a line to its header in the returned DataSet.
            pTablo.TableName = "BASLIK";
            pTabloDetay.TableName = "DETAY";

            lcType.Data.Tables.Add(pTablo);
            lcType.Data.Tables.Add(pTabloDetay);


            return lcType;
        }
        #endregion TopluIptalSorgula

        #region TopluIptalIslemi
        /// <summary>
        /// TopluIptalIslemi
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public TopluIptalOdemeyeCagriType TopluIptalIslemi(TopluIptalOdemeyeCagriType pType)
        {
            TopluIptalOdemeyeCagriType lcType = new TopluIptalOdemeyeCagriType();

            IP.IstekKontrol(pType.ServisKontrol);

            // One LogIslemNo, built from the current tick count as text, tags both the line
            // cancellation and the header cancellation, so the two writes share an identifier.
            String LogIslemNo = DateTime.Now.Ticks.KentString();



            // The target header comes from BaslikId, not from the Id of the header object the
            // caller sent; the same Id is copied into the detail object so that the lines and the
            // header of one notice are cancelled together.
            pType.odemeyeCagriBaslik.Id = pType.BaslikId;
            // The assignment inside the argument runs first, so each field is set on the object
            // and its new value is also handed to SetDegisenler.
            pType.odemeyeCagriBaslik.SetDegisenler(pType.odemeyeCagriBaslik.LogIslemNo = LogIslemNo);
            pType.odemeyeCagriBaslik.SetDegisenler(pType.odemeyeCagriBaslik.IptalAciklama = pType.IptalAciklamasi);


            pType.odemeyeCagriDetay.BvkTebligatOdemeyeCagriBaslikId = pType.BaslikId;
            pType.odemeyeCagriDetay.SetDegisenler(pType.odemeyeCagriDetay.LogIslemNo = LogIslemNo);

            // Lines are cancelled before the header, and both run in one scope; Complete is
            // reached only if neither call throws, so an exception in either leaves the scope
            // uncompleted and its work uncommitted.
            using (TransactionScope islem1 = new TransactionScope())
            {

                try
                {
                    lcType.odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCI().Iptal(pType.odemeyeCagriDetay, pType.ServisKontrol);
                }
                catch (Exception)
                {
                    // Any exception is swallowed and the partly filled lcType is returned without
                    // rethrowing, so the caller learns of the failure only from what the reply
                    // contains.
                    islem1.Dispose();
                    return lcType;
                }
                try
                {
                    lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().Iptal(pType.odemeyeCagriBaslik, pType.ServisKontrol);
                }
                catch (Exception)
                {
                    // If the header cancel fails, the reply still holds the line result from the
                    // first step, even though that work is not committed.
                    islem1.Dispose();
                    return lcType;
                }


                // Marks the scope for commit; the commit itself happens when the using block
                // disposes the scope.
                islem1.Complete();
            }

            return lcType;
        }
        #endregion TopluIptalIslemi

        #region OkuSonKodu
        /// <summary>
        /// OkuSonKodu
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType OkuSonKodu(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);
            // Same read as the SONKOD command of Islem: only TebligatNo is set, for the year in
            // aramaYil.
            lcType.odemeyeCagriBaslik.TebligatNo = new BvkTebligatOdemeyeCagriBaslikCI().OkuSonKod(pType.aramaYil);
            return lcType;
        }
        #endregion OkuSonKodu

        #region OdemeyeCagriParametrelerOku
        /// <summary>
        /// OdemeyeCagriParametrelerOku
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType OdemeyeCagriParametrelerOku(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);
            // Bundles three reads into one round trip: payment-call parameters, general
            // parameters, and the user's own parameters keyed by aramaBelgeTipi and
            // aramaKullaniciID.
            lcType.OdemeyeCagriParametre = new BvkTebligatOdemeyeCagriParametreCI().Oku();
            lcType.GenelParametre = new BvkTebligatGenelParametreCI().Oku();
            lcType.KullaniciParametreCL = new Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);
            return lcType;
        }
        #endregion OdemeyeCagriParametrelerOku

        #region KayitOku
        /// <summary>
        /// KayitOku
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType KayitOku(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);
            // Same key read as the OKUKEY command of Islem, using the year and notice number on
            // the caller's header object.
            lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().OkuKey(pType.odemeyeCagriBaslik.Yil,pType.odemeyeCagriBaslik.TebligatNo);
            return lcType;
        }
        #endregion KayitOku

        #region KayitDetayOku
        /// <summary>
        /// KayitDetayOku
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType KayitDetayOku(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);

            String Qry = "";

            // Lists the lines of one header, chosen by aramaID and ordered by DETAYSIRA. Subquery
            // BB maps each accrual detail Id to its section and declaration type through
            // BVKTAHAKKUKBASLIK and BVKBEYAN, and the DECODE labels section codes 1 to 10, leaving
            // NULL for any other code. SONUCTOPLAM adds the stored values, for example BORCTOPLAM
            // 100 and BORCGECIKME 7 give 107.
            Qry = String.Format("SELECT  D.DETAYSIRA, BB.BOLUMTIPIADI, D.ACIKLAMA, D.DOSYANO,\r\n                                        D.YILTAKSIT, D.TAHAKKUKTARIHI, D.VADETARIHI,\r\n                                        D.BORCTUTAR AS TUTAR, D.BORCKDV AS KDV, D.BORCTOPLAM AS TOPLAM, D.BORCGECIKME AS GECIKME,\r\n                                        D.BORCTOPLAM+D.BORCGECIKME AS SONUCTOPLAM, BB.BEYANTIPI, BB.BOLUMTIPI, BB.BEYANTIPIADI, D.BVKTAHAKKUKDETAYID\r\n                                        FROM BVKTEBODEMEYECAGRIDETAY D \r\n                                        LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON D.BVKTEBODEMEYECAGRIBASLIKID = B.ID\r\n                                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,\r\n                                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',\r\n                                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,\r\n                                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID\r\n                                                    FROM BVKTAHAKKUKBASLIK TB\r\n                                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID\r\n                                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=D.BVKTAHAKKUKDETAYID\r\n                                        WHERE B.ID = {0} ORDER BY D.DETAYSIRA", SqlVtIslem.SqlKolonEkle(pType.aramaID));

            DataTable lsTablo = VtIslem.ExecuteReader(Qry);

            // The client reads this single table from Data under the name DETAY.
            lsTablo.TableName = "DETAY";
            lcType.Data.Tables.Add(lsTablo);

            return lcType;
        }
        #endregion KayitDetayOku

        #region BorcOku
        /// <summary>
        /// BorcOku
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType BorcOku(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);

            String Qry = "";

            // Builds the open-debt list for one sicil code from V_BVKBORC. DURUM is 1 when the
            // accrual line appears in any payment-call line at all, cancelled notices included,
            // because TD takes MAX(ID) over every line without a header filter. GECIKME is worked
            // out by FN_GECIKMEHESAP as of the database date read through VtIslem.VtOracleTarih,
            // and SONUCTOPLAM adds it to BORCTOPLAM.
            Qry = "SELECT CASE WHEN TD.ID>0 THEN 1 ELSE 0 END DURUM, BB.BOLUMTIPIADI,\r\n                        BB.BEYANTIPIADI || ' - ' || V.VERGIADI || ' - ' || V.SICILBEYANSIRA || ' - ' || V.VADEYILI || ' - ' || V.TAKSITNO AS ACIKLAMA,\r\n                        TO_CHAR(V.VADEYILI)||'/'||TO_CHAR(V.TAKSITNO) AS TAKSITNO, V.TAHAKKUKTARIHI,\r\n                        V.VADETARIHI, V.BORCTUTAR AS TUTAR, V.BORCKDV AS KDV, V.BORCTOPLAM AS TOPLAM,\r\n                        FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(VtIslem.VtOracleTarih().KentDateString()) + " ) AS GECIKME, \r\n                        V.BORCTOPLAM + FN_GECIKMEHESAP( V.BVKTAHAKKUKDETAYID, " + SqlVtIslem.SqlKolonEkle(VtIslem.VtOracleTarih().KentDateString()) + " ) AS SONUCTOPLAM, BB.BOLUMTIPI, \r\n                        BB.BEYANTIPI,BB.BEYANTIPIADI,V.BVKTAHAKKUKDETAYID, FN_SICILBEYANDOSYANO(V.BVKSICILID,V.SBTBOLGEID,V.BOLUMTIPI,V.BEYANTIPI) AS DOSYANO\r\n                                    \r\n                        FROM V_BVKBORC V\r\n                        LEFT JOIN BVKSICIL S ON V.BVKSICILID=S.ID\r\n                        LEFT JOIN (SELECT MAX(ID) AS ID,BVKTAHAKKUKDETAYID \r\n                                    FROM BVKTEBODEMEYECAGRIDETAY GROUP BY BVKTAHAKKUKDETAYID) TD ON TD.BVKTAHAKKUKDETAYID = V.BVKTAHAKKUKDETAYID\r\n                        LEFT JOIN (SELECT FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI) AS BOLUMTIPI,\r\n                                    DECODE(FN_BVKBEYANBOLUMTIPI(B.BEYANTIPI),1,'Emlak',2,'Su',3,'Çtv',4,'İlan Reklam',\r\n                                        5,'Genel Tahakkuk',6,'Kira',7,'Yat. Katılım',8,'A. Ç. Ruhsatı',9,'Hal',10,'Emanet') AS BOLUMTIPIADI,\r\n                                    B.BEYANTIPI,FN_BVKBEYANTIPIADI(B.BEYANTIPI) AS BEYANTIPIADI, TD.ID AS THKDETAYID\r\n                                    FROM BVKTAHAKKUKBASLIK TB\r\n                                    LEFT JOIN BVKTAHAKKUKDETAY TD ON TB.ID=TD.BVKTAHAKKUKBASLIKID\r\n                                    LEFT JOIN BVKBEYAN B ON TB.BVKBEYANID = B.ID) BB ON BB.THKDETAYID=V.BVKTAHAKKUKDETAYID                                     \r\n                        WHERE S.KODU=" + SqlVtIslem.SqlKolonEkle(pType.aramaSicilNo);

            // Only debts whose VADETARIHI is strictly earlier than the database's SYSDATE are
            // offered.
            Qry += " AND V.VADETARIHI < SYSDATE ";

            // With TebligatTekrari 0, a debt is hidden when it already sits on an uncancelled
            // notice at status 0 or 1, so debts on cancelled or returned (status 2) notices can go
            // on a new notice; any nonzero value drops this check and allows repeats.
            if (pType.TebligatTekrari == 0) Qry += " AND NOT EXISTS (SELECT * \r\n                                                FROM BVKTEBODEMEYECAGRIDETAY O \r\n                                                LEFT JOIN BVKTEBODEMEYECAGRIBASLIK B ON B.ID=O.BVKTEBODEMEYECAGRIBASLIKID \r\n                                                WHERE O.BVKTAHAKKUKDETAYID=V.BVKTAHAKKUKDETAYID  \r\n                                                AND B.IPTALDURUMU=0 \r\n                                                AND B.TEBLIGDURUMU IN (0,1))";


            // Each optional list is turned into text and passed through SayiListesi, which keeps
            // only digits, commas and spaces, before it is placed inside the IN clause.
            if (pType.aramaTahakkukDetayIdler.Length > 0)
                Qry += " AND V.bvktahakkukdetayid IN ( " + SayiListesi(pType.aramaTahakkukDetayIdler.KentString()) + " )";

            if (pType.DetayliAramaType.BolumTipleri.Length > 0)
                Qry += " AND V.BOLUMTIPI IN ( " + SayiListesi(pType.DetayliAramaType.BolumTipleri.KentString()) + " )";

            if (pType.DetayliAramaType.BeyanTipleri.Length > 0)
                Qry += " AND V.BEYANTIPI IN ( " + SayiListesi(pType.DetayliAramaType.BeyanTipleri.KentString()) + " )";

            // Range filters on declaration order, due year and installment number; a bound of 0 or
            // less leaves that side open, so a lower due year Y with an upper bound of 0 keeps
            // every year from Y onward.
            if (pType.DetayliAramaType.BslBeyanSira > 0)
                Qry += " AND V.SICILBEYANSIRA>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslBeyanSira);
            if (pType.DetayliAramaType.BtsBeyanSira > 0)
                Qry += " AND V.SICILBEYANSIRA<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsBeyanSira);

            if (pType.DetayliAramaType.BslVadeYili > 0)
                Qry += " AND V.VADEYILI>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslVadeYili);
            if (pType.DetayliAramaType.BtsVadeYili > 0)
                Qry += " AND V.VADEYILI<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsVadeYili);

            if (pType.DetayliAramaType.BslTaksitNo > 0)
                Qry += " AND V.TAKSITNO>=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BslTaksitNo);
            if (pType.DetayliAramaType.BtsTaksitNo > 0)
                Qry += " AND V.TAKSITNO<=" + SqlVtIslem.SqlKolonEkle(pType.DetayliAramaType.BtsTaksitNo);



            // Oldest due date first, with the accrual detail Id breaking ties so that rows sharing
            // a due date keep a fixed order.
            Qry += " ORDER BY V.VADETARIHI,V.BVKTAHAKKUKDETAYID";

            DataTable lsTablo = VtIslem.ExecuteReader(Qry);

            lsTablo.TableName = "BORC";
            lcType.Data.Tables.Add(lsTablo);

            return lcType;
        }
        #endregion BorcOku

        #region SayiListesi
        /// <summary>
        /// Virgülle ayrılmış sayı listesinde yalnızca rakam, virgül ve boşluk bırakır
        /// </summary>
        /// <param name="pListe">pListe</param>
        /// <returns>lsSonuc</returns>
        private static String SayiListesi(String pListe)
        {
            // Null or empty input gives an empty string without scanning.
            if (String.IsNullOrEmpty(pListe)) return "";

            StringBuilder lsSonuc = new StringBuilder();

            // Characters are kept one by one and removed ones simply vanish, so "12, 15;x7"
            // becomes "12, 157". Minus signs and decimal points are dropped too: "-3" becomes "3"
            // and "2.5" becomes "25". Char.IsDigit also accepts Unicode decimal digits from other
            // scripts.
            foreach (char lcKarakter in pListe)
            {
                if (Char.IsDigit(lcKarakter) || lcKarakter == ',' || lcKarakter == ' ')
                    lsSonuc.Append(lcKarakter);
            }

            return lsSonuc.ToString();
        }
        #endregion SayiListesi

        #region KayitYaz
        /// <summary>
        /// KayitYaz
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType KayitYaz(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);

            // The tick count of the current time, as text, is shared by the header, every line and
            // the optional sicil update, so all rows written by this call carry the same
            // LogIslemNo.
            String LogIslemNo = DateTime.Now.Ticks.KentString();

            // Taken from the incoming header before Kayit runs; a header that arrives with Id 0 or
            // less counts as new, and only then are the DetayList lines written.
            Boolean KayitVarMi = pType.odemeyeCagriBaslik.Id > 0;
            String Qry = "";

            // All writes share one TransactionScope; every early return leaves the block without
            // Complete, so nothing in the scope is committed unless the final Complete is reached.
            using (TransactionScope islem1 = new TransactionScope())
            {
                pType.odemeyeCagriBaslik.SetDegisenler(pType.odemeyeCagriBaslik.LogIslemNo = LogIslemNo);

                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().Kayit(pType.odemeyeCagriBaslik, pType.ServisKontrol);


                // The CI reports failure through KayitEdildimi and SonucAciklama rather than by
                // throwing, and that text is copied into the reply.
                if (lcType.odemeyeCagriBaslik.KayitEdildimi == false)
                {
                    lcType.IslemSonuc = false;
                    lcType.IslemSonucAciklama = lcType.odemeyeCagriBaslik.SonucAciklama;

                    islem1.Dispose();

                    return lcType;
                }

                //Tebligat iade ise tebligatin gonderilmeyecegi 
                if (lcType.odemeyeCagriBaslik.TebligDurumu == 2 && lcType.odemeyeCagriBaslik.IadeTebligatGonderilmeyecek == 1)
                {
                    try
                    {
                        // Uses the sicil code and status of the saved header returned by Kayit,
                        // not of the input. Sets TEBLIGATGONDERILMEZ=1 along with the audit
                        // columns LOGISLEMNO, the user Id and SistemTarih taken from
                        // ServisKontrol.
                        Qry = String.Format("UPDATE BVKSICIL\r\n                                    SET \r\n                                    LOGISLEMNO = {0},\r\n                                    SONKAYITKULLANICIID = {1},\r\n                                    SONKAYITTARIHI = {2},\r\n                                    TEBLIGATGONDERILMEZ = 1\r\n                                    WHERE KODU = " + SqlVtIslem.SqlKolonEkle(lcType.odemeyeCagriBaslik.SicilKodu),
                                            SqlVtIslem.SqlKolonEkle(LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(Qry);
                    }
                    catch (OracleException ex)
                    {
                        // Only an OracleException becomes a failed reply carrying its message; any
                        // other exception propagates, and leaving the using block still disposes
                        // the scope without Complete.
                        lcType.IslemSonuc = false;
                        lcType.IslemSonucAciklama = ex.Message;

                        islem1.Dispose();
                        return lcType;
                    }
                }


                // Lines are written only for a new header; for an existing header DetayList is
                // ignored, so this method never adds lines to a notice that was already saved.
                if (KayitVarMi == false)
                {
                    //-------------------------------------------
                    // DETAY KAYDI
                    //-------------------------------------------

                    foreach (BvkTebligatOdemeyeCagriDetayCL Detay in pType.DetayList)
                    {
                        // Each line is pointed at the header Id returned by Kayit, which is why
                        // the header has to be saved before the loop runs.
                        Detay.SetDegisenler(Detay.BvkTebligatOdemeyeCagriBaslikId = lcType.odemeyeCagriBaslik.Id);
                        Detay.SetDegisenler(Detay.LogIslemNo = LogIslemNo);

                        // lcType.odemeyeCagriDetay ends up holding only the last line saved, or
                        // the one that failed.
                        lcType.odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCI().Kayit(Detay, pType.ServisKontrol);


                        // The first line that fails stops the loop and abandons the whole scope,
                        // the header save included.
                        if (lcType.odemeyeCagriDetay.KayitEdildimi == false)
                        {
                            lcType.IslemSonuc = false;
                            lcType.IslemSonucAciklama = lcType.odemeyeCagriDetay.SonucAciklama;

                            islem1.Dispose();

                            return lcType;
                        }
                    }

                }


                // IslemSonuc becomes true only here, after the header, the optional sicil update
                // and every line have succeeded.
                lcType.IslemSonuc = true;
                islem1.Complete();
            }

            return lcType;
        }
        #endregion KayitYaz

        #region KayitIptal
        /// <summary>
        /// KayitIptal
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType KayitIptal(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();
            IP.IstekKontrol(pType.ServisKontrol);


            String LogIslemNo = DateTime.Now.Ticks.KentString();


            // Taken from the incoming header before Iptal runs, just as KayitYaz does before
            // Kayit.
            Boolean KayitVarMi = pType.odemeyeCagriBaslik.Id > 0;


            using (TransactionScope islem1 = new TransactionScope())
            {
                pType.odemeyeCagriBaslik.SetDegisenler(pType.odemeyeCagriBaslik.LogIslemNo = LogIslemNo);


                // Failure is reported through IptalEdildimi and SonucAciklama rather than an
                // exception, mirroring the save path in KayitYaz.
                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().Iptal(pType.odemeyeCagriBaslik, pType.ServisKontrol);


                if (lcType.odemeyeCagriBaslik.IptalEdildimi == false)
                {
                    lcType.IslemSonuc = false;
                    lcType.IslemSonucAciklama = lcType.odemeyeCagriBaslik.SonucAciklama;

                    islem1.Dispose();

                    return lcType;
                }




                // DetayList lines are cancelled only when the incoming header Id was 0 or less;
                // with a positive Id, only the header is cancelled here.
                if (KayitVarMi == false)
                {
                    //-------------------------------------------
                    // DETAY KAYDI
                    //-------------------------------------------

                    foreach (BvkTebligatOdemeyeCagriDetayCL Detay in pType.DetayList)
                    {
                        // Each line gets the Id of the header returned by Iptal and the shared
                        // LogIslemNo before it is cancelled.
                        Detay.SetDegisenler(Detay.BvkTebligatOdemeyeCagriBaslikId = lcType.odemeyeCagriBaslik.Id);
                        Detay.SetDegisenler(Detay.LogIslemNo = LogIslemNo);

                        lcType.odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCI().Iptal(Detay, pType.ServisKontrol);


                        // The first line that cannot be cancelled abandons the scope, so the
                        // header cancellation above is not committed either.
                        if (lcType.odemeyeCagriDetay.IptalEdildimi == false)
                        {
                            lcType.IslemSonuc = false;
                            lcType.IslemSonucAciklama = lcType.odemeyeCagriDetay.SonucAciklama;

                            islem1.Dispose();

                            return lcType;
                        }
                    }

                }


                // IslemSonuc becomes true only after the header and any listed lines were
                // cancelled.
                lcType.IslemSonuc = true;
                islem1.Complete();
            }

            return lcType;
        }
        #endregion

        #region KullaniciParametreKayitYaz
        /// <summary>
        /// KullaniciParametreKayitYaz
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType KullaniciParametreKayitYaz(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            IP.IstekKontrol(pType.ServisKontrol);

            // Saves KullaniciParametreCL; the KAYITPARAMETRE command of Islem passes
            // ParametreBilgi to the same CI method instead.
            lcType.KullaniciParametreCL = new Tebligatlar.WS.CIslem.BvkTebligatKullaniciParametreCI().Kayit(pType.KullaniciParametreCL, pType.ServisKontrol);


            return lcType;
        }
        #endregion KullaniciParametreKayitYaz

        #region OdemeyeCagriListesi
        /// <summary>
        /// OdemeyeCagriListesi
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public OdemeyeCagriListesiType OdemeyeCagriListesi(OdemeyeCagriListesiType pType)
        {
            OdemeyeCagriListesiType lcType = new OdemeyeCagriListesiType();

            IP.IstekKontrol(pType.ServisKontrol);

            String Qry = "";

            // Optional filters: a value of 0 or less, or an invalid date, leaves that criterion
            // out; the date filter is a from/to range.
            if (pType.BelgeYili > 0) Qry += " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);
            if (pType.BslBelgeNo > 0) Qry += " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);
            if (pType.BtsBelgeNo > 0) Qry += " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);
            if (pType.BslSicilKodu > 0) Qry += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) Qry += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi)) Qry += " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi)) Qry += " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);
            // Status inputs are shifted by one so that 0 can mean no filter: TebligDurumu 1, 2 and
            // 3 select status 0, 1 and 2. IptalDurumu 1 selects active (0) and 2 selects cancelled
            // (1).
            if (pType.TebligDurumu > 0) Qry += " AND B.TEBLIGDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.TebligDurumu - 1);
            if (pType.IptalDurumu > 0) Qry += " AND B.IPTALDURUMU=" + SqlVtIslem.SqlKolonEkle(pType.IptalDurumu - 1);

            // Section and declaration-type filters need the accrual view, so they go into one
            // EXISTS subquery tied to B.ID; when both are set, a notice matches only if one single
            // line has both types.
            if (pType.BolumTipi > 0 || pType.BeyanTipi > 0)
            {
                Qry += " AND EXISTS (SELECT BVKTEBODEMEYECAGRIBASLIKID \r\n                                                                    FROM V_BVKTAHAKKUKDETAY TD \r\n                                                                    LEFT JOIN BVKTEBODEMEYECAGRIDETAY D ON TD.BVKTAHAKKUKDETAYID = D.BVKTAHAKKUKDETAYID\r\n                                                                    WHERE D.BVKTEBODEMEYECAGRIBASLIKID = B.ID";

                if (pType.BolumTipi > 0)
                    Qry += " AND BOLUMTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BolumTipi);
                if (pType.BeyanTipi > 0)
                    Qry += " AND BEYANTIPI = " + SqlVtIslem.SqlKolonEkle(pType.BeyanTipi);
                // Closes the EXISTS subquery that was opened above, once its optional conditions
                // have been added.
                Qry += ")";
            }

            String QryBaslik = "";
            // Status codes are turned into labels in SQL, and a code outside the listed ones comes
            // out as NULL.
            QryBaslik = String.Format("SELECT B.YILI,B.TEBLIGATNO,DECODE(B.IPTALDURUMU,0,'Aktif',1,'Pasif') AS IPTALDURUMU,\r\n                            DECODE(B.TEBLIGDURUMU,0,'İlk Kayıt',1,'Tebliğ Edilmiş',2,'İade Edilmiş') AS TEBLIGDURUMU,\r\n                            B.SICILKODU,B.BELGETARIHI,B.DUZENLEYEN,B.GONDERILDIGIADRES\r\n                            \r\n                            FROM BVKTEBODEMEYECAGRIBASLIK B\r\n                            \r\n                            WHERE B.ID>0 {0}\r\n                            \r\n                            ORDER BY B.YILI,B.TEBLIGATNO", Qry);

            DataTable pTablo = VtIslem.ExecuteReader(QryBaslik);

            // The client reads this single table from Data under the name TABLO.
            pTablo.TableName = "TABLO";
            
            lcType.Data.Tables.Add(pTablo);

            return lcType;
        }
        #endregion OdemeyeCagriListesi

        #region Teblig_IadeGirisListesi
        /// <summary>
        /// Teblig_IadeGirisListesi
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public Teblig_IadeGirisiType Teblig_IadeGirisListesi(Teblig_IadeGirisiType pType)
        {
            Teblig_IadeGirisiType lcType = new Teblig_IadeGirisiType();

            IP.IstekKontrol(pType.ServisKontrol);

            String Qry = "";

            // Same optional number, sicil and date filters as OdemeyeCagriListesi, but without
            // status or type filters, since the query below fixes the status itself.
            if (pType.BelgeYili > 0) Qry += " AND B.YILI=" + SqlVtIslem.SqlKolonEkle(pType.BelgeYili);
            if (pType.BslBelgeNo > 0) Qry += " AND B.TEBLIGATNO>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeNo);
            if (pType.BtsBelgeNo > 0) Qry += " AND B.TEBLIGATNO<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeNo);
            if (pType.BslSicilKodu > 0) Qry += " AND B.SICILKODU>=" + SqlVtIslem.SqlKolonEkle(pType.BslSicilKodu);
            if (pType.BtsSicilKodu > 0) Qry += " AND B.SICILKODU<=" + SqlVtIslem.SqlKolonEkle(pType.BtsSicilKodu);
            if (ObjeDonustur.KentIsDate(pType.BslBelgeTarihi)) Qry += " AND B.BELGETARIHI>=" + SqlVtIslem.SqlKolonEkle(pType.BslBelgeTarihi);
            if (ObjeDonustur.KentIsDate(pType.BtsBelgeTarihi)) Qry += " AND B.BELGETARIHI<=" + SqlVtIslem.SqlKolonEkle(pType.BtsBelgeTarihi);

            String QryBaslik = "";
            // Only active notices still at first record (IPTALDURUMU=0, TEBLIGDURUMU=0) are
            // listed. TOPLAM sums BORCTOPLAM without delay charges, and is NULL for a notice with
            // no lines because the sum is left-joined.
            QryBaslik = String.Format("SELECT B.ID, B.YILI, B.TEBLIGATNO, B.BELGETARIHI, B.SICILKODU, B.ADI||' '||B.SOYADI AS ADISOYADI,D.TOPLAM\r\n                                            FROM BVKTEBODEMEYECAGRIBASLIK B \r\n                                            LEFT JOIN (SELECT SUM(BORCTOPLAM) AS TOPLAM,BVKTEBODEMEYECAGRIBASLIKID \r\n                                                        FROM BVKTEBODEMEYECAGRIDETAY  \r\n                                                        GROUP BY BVKTEBODEMEYECAGRIBASLIKID) D ON D.BVKTEBODEMEYECAGRIBASLIKID=B.ID                                                       \r\n                                            WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0  {0}                     \r\n                                            ORDER BY B.YILI,B.TEBLIGATNO", Qry);

            DataTable pTablo = VtIslem.ExecuteReader(QryBaslik);

            pTablo.TableName = "TABLO";

            // Same delivery-method lookup as TebligSekliDoldur, returned in the same reply so the
            // client gets both tables from one call.
            QryBaslik = "SELECT ID, ADI \r\n                        FROM BVKTEBLIGSEKLI\r\n                        ORDER BY ID";

            DataTable TebligSekli = VtIslem.ExecuteReader(QryBaslik);

            TebligSekli.TableName = "TEBLIGSEKLI";

            lcType.Data.Tables.Add(pTablo);
            lcType.Data.Tables.Add(TebligSekli);
            return lcType;
        }
        #endregion Teblig_IadeGirisListesi

        #region Teblig_IadeGirisIslemi
        /// <summary>
        /// Teblig_IadeGirisIslemi
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public Teblig_IadeGirisiType Teblig_IadeGirisIslemi(Teblig_IadeGirisiType pType)
        {
            Teblig_IadeGirisiType lcType = new Teblig_IadeGirisiType();

            IP.IstekKontrol(pType.ServisKontrol);

            String LogIslemNo = DateTime.Now.Ticks.KentString();

            String Qry = "";

            using (TransactionScope islem1 = new TransactionScope())
            {
                pType.odemeyeCagriBaslik.SetDegisenler(pType.odemeyeCagriBaslik.LogIslemNo = LogIslemNo);

                // Saves the header carrying the new delivery or return data; unlike KayitYaz, no
                // lines are touched.
                lcType.odemeyeCagriBaslik = new BvkTebligatOdemeyeCagriBaslikCI().Kayit(pType.odemeyeCagriBaslik, pType.ServisKontrol);

                if (lcType.odemeyeCagriBaslik.KayitEdildimi == false)
                {
                    lcType.IslemSonuc = false;
                    lcType.IslemSonucAciklama = lcType.odemeyeCagriBaslik.SonucAciklama;

                    islem1.Dispose();

                    return lcType;
                }

                //Tebligat iade ise tebligatin gonderilmeyecegi 
                if (lcType.odemeyeCagriBaslik.TebligDurumu == 2 && lcType.odemeyeCagriBaslik.IadeTebligatGonderilmeyecek == 1)
                {
                    try
                    {
                        // The same sicil update as in KayitYaz runs inside this scope, so if it
                        // fails the header change is left uncommitted together with it.
                        Qry = String.Format("UPDATE BVKSICIL\r\n                                    SET \r\n                                    LOGISLEMNO = {0},\r\n                                    SONKAYITKULLANICIID = {1},\r\n                                    SONKAYITTARIHI = {2},\r\n                                    TEBLIGATGONDERILMEZ = 1\r\n                                    WHERE KODU = " + SqlVtIslem.SqlKolonEkle(lcType.odemeyeCagriBaslik.SicilKodu),
                                            SqlVtIslem.SqlKolonEkle(LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih));
                        VtIslem.ExecuteNonQuery(Qry);
                    }
                    catch (OracleException ex)
                    {
                        lcType.IslemSonuc = false;
                        lcType.IslemSonucAciklama = ex.Message;

                        islem1.Dispose();
                        return lcType;
                    }
                }

                // IslemSonuc becomes true only once the header and any sicil update have both
                // succeeded.
                lcType.IslemSonuc = true;
                islem1.Complete();
            }

            return lcType;
        }
        #endregion Teblig_IadeGirisIslemi

        #region PostaUcretiBeyanId
        /// <summary>
        /// PostaUcretiBeyanId
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType PostaUcretiBeyanId(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            IP.IstekKontrol(pType.ServisKontrol);

            String LogIslemNo = DateTime.Now.Ticks.KentString();

            String Qry = "";

            using (TransactionScope islem1 = new TransactionScope())
            {
                try
                {
                    // Links the header to a declaration by writing POSTAUCRETIBEYANID together
                    // with the audit columns; it runs first, inside the same scope as the lines
                    // added below.
                    Qry = String.Format("UPDATE BVKTEBODEMEYECAGRIBASLIK\r\n                                        SET \r\n                                        LOGISLEMNO = {0},\r\n                                        SONKAYITKULLANICIID = {1},\r\n                                        SONKAYITTARIHI = {2},\r\n                                        POSTAUCRETIBEYANID = {3}\r\n                                        WHERE ID = " + SqlVtIslem.SqlKolonEkle(pType.odemeyeCagriBaslik.Id),
                                            SqlVtIslem.SqlKolonEkle(LogIslemNo), SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.KullaniciId),
                                            SqlVtIslem.SqlKolonEkle(pType.ServisKontrol.SistemTarih), SqlVtIslem.SqlKolonEkle(pType.BeyanId));
                    VtIslem.ExecuteNonQuery(Qry);
                }
                catch (OracleException ex)
                {
                    lcType.IslemSonuc = false;
                    lcType.IslemSonucAciklama = ex.Message;

                    islem1.Dispose();
                    return lcType;
                }



                // With IlkKayitMi false, only the link is stored; with true, the declaration's
                // accrual lines are also copied onto the notice as new lines.
                if (pType.IlkKayitMi)
                {
                    // DETAYSIRA is the header's current highest line number plus one, the same on
                    // every returned row, and the loop adds the row index to it: lines up to 4 and
                    // three accrual rows give 5, 6 and 7. GECIKME is computed for SYSDATE
                    // formatted dd/mm/yyyy.
                    Qry = String.Format("SELECT BVKTAHAKKUKDETAYID, (SELECT MAX(DETAYSIRA)+1 FROM BVKTEBODEMEYECAGRIDETAY WHERE BVKTEBODEMEYECAGRIBASLIKID={0}) AS DETAYSIRA,\r\n                                                            TD.TUTAR,TD.KDV,TD.TOPLAM,FN_GECIKMEHESAP(TD.BVKTAHAKKUKDETAYID,TO_CHAR(SYSDATE,'dd/mm/yyyy')) AS GECIKME,\r\n                                                            TD.VERGIADI  AS ACIKLAMA, TD.VADEYILI||'/'||TD.TAKSITNO AS YILTAKSIT,TD.VADETARIHI,TD.TAHAKKUKTARIHI\r\n                                            FROM V_BVKTAHAKKUKDETAY TD\r\n                                            WHERE TD.BVKBEYANID = {1}", SqlVtIslem.SqlKolonEkle(pType.odemeyeCagriBaslik.Id), SqlVtIslem.SqlKolonEkle(pType.BeyanId));
                    DataTable pTabloPosta = VtIslem.ExecuteReader(Qry);
                    // A declaration with no accrual lines counts as a failure and abandons the
                    // scope, including the link written above.
                    if (pTabloPosta.Rows.Count > 0)
                    {
                        for (int i = 0; i < pTabloPosta.Rows.Count; i++)
                        {
                            BvkTebligatOdemeyeCagriDetayCL lcDetay = new BvkTebligatOdemeyeCagriDetayCL();
                            // Id 0 and KayitVarmi false mark the line as a new record when it
                            // reaches Kayit.
                            lcDetay.SetDegisenler(lcDetay.Id=0);
                            lcDetay.SetDegisenler(lcDetay.BvkTebligatOdemeyeCagriBaslikId = pType.odemeyeCagriBaslik.Id);
                            lcDetay.SetDegisenler(lcDetay.BvkTahakkukDetayId = pTabloPosta.Rows[i]["BVKTAHAKKUKDETAYID"].KentLong());
                            // The row index i is added to the common base so that each copied line
                            // gets its own sequence number.
                            lcDetay.SetDegisenler(lcDetay.DetaySira = pTabloPosta.Rows[i]["DETAYSIRA"].KentLong() + i.KentLong());
                            lcDetay.SetDegisenler(lcDetay.BorcTutar = pTabloPosta.Rows[i]["TUTAR"].KentDecimal());
                            lcDetay.SetDegisenler(lcDetay.BorcKdv = pTabloPosta.Rows[i]["KDV"].KentDecimal());
                            lcDetay.SetDegisenler(lcDetay.BorcToplam = pTabloPosta.Rows[i]["TOPLAM"].KentDecimal());
                            lcDetay.SetDegisenler(lcDetay.BorcGecikme = pTabloPosta.Rows[i]["GECIKME"].KentDecimal());
                            lcDetay.SetDegisenler(lcDetay.Aciklama = pTabloPosta.Rows[i]["ACIKLAMA"].KentString());
                            lcDetay.SetDegisenler(lcDetay.YilTaksit = pTabloPosta.Rows[i]["YILTAKSIT"].KentString());
                            lcDetay.SetDegisenler(lcDetay.VadeTarihi = pTabloPosta.Rows[i]["VADETARIHI"].KentDate());
                            lcDetay.SetDegisenler(lcDetay.TahakkuTarihi = pTabloPosta.Rows[i]["TAHAKKUKTARIHI"].KentDate());
                            lcDetay.SetDegisenler(lcDetay.LogIslemNo = LogIslemNo);
                            lcDetay.SetDegisenler(lcDetay.KayitVarmi = false);

                            lcType.odemeyeCagriDetay = new BvkTebligatOdemeyeCagriDetayCI().Kayit(lcDetay, pType.ServisKontrol);

                            // The first line that fails stops the copy and leaves the scope
                            // uncompleted, so the link and any earlier lines are not committed.
                            if (lcType.odemeyeCagriDetay.KayitEdildimi == false)
                            {
                                lcType.IslemSonuc = false;
                                lcType.IslemSonucAciklama = lcType.odemeyeCagriDetay.SonucAciklama;

                                islem1.Dispose();

                                return lcType;
                            }
                        }
                    }
                    else
                    {
                        lcType.IslemSonuc = false;
                        lcType.IslemSonucAciklama = "Posta ücreti tahakkkuku bulunamadı.";

                        islem1.Dispose();

                        return lcType;
                    }
                }

                // Reached once the link and, when requested, every copied line were written.
                islem1.Complete();
            }

            return lcType;
        }
        #endregion PostaUcretiBeyanId

        #region SicilSonTebligat
        /// <summary>
        /// SicilSonTebligat
        /// </summary>
        /// <param name="pType">pType</param>
        /// <returns>lcType</returns>
        public BvkTebligatOdemeyeCagriBaslikType SicilSonTebligat(BvkTebligatOdemeyeCagriBaslikType pType)
        {
            BvkTebligatOdemeyeCagriBaslikType lcType = new BvkTebligatOdemeyeCagriBaslikType();

            IP.IstekKontrol(pType.ServisKontrol);

            String QryBaslik = "";
            // The inner query picks the highest header Id among active notices at first record for
            // the sicil code; MAX over no rows is NULL, which matches no ID, so the outer query
            // returns at most one row.
            QryBaslik = String.Format("SELECT B.YILI, B.TEBLIGATNO\r\n                                            FROM BVKTEBODEMEYECAGRIBASLIK B \r\n                                            INNER JOIN (SELECT MAX(B.ID) AS ID\r\n                                                        FROM BVKTEBODEMEYECAGRIBASLIK B \r\n                                                        LEFT JOIN BVKSICIL S ON B.BVKSICILID = S.ID  \r\n                                                        WHERE B.ID>0  AND B.IPTALDURUMU=0  AND B.TEBLIGDURUMU=0 AND S.KODU={0}) D ON D.ID=B.ID  \r\n                                            ORDER BY B.YILI,B.TEBLIGATNO", SqlVtIslem.SqlKolonEkle(pType.odemeyeCagriBaslik.SicilKodu) );

            DataTable pTablo = VtIslem.ExecuteReader(QryBaslik);

            pTablo.TableName = "TABLO";

            // With no such notice, the reply's Yil and TebligatNo keep whatever values the new
            // object starts with.
            if (pTablo.Rows.Count > 0)
            {
                lcType.odemeyeCagriBaslik.Yil = pTablo.Rows[0]["YILI"].KentLong();

                lcType.odemeyeCagriBaslik.TebligatNo = pTablo.Rows[0]["TEBLIGATNO"].KentLong();
            }

            return lcType;
        }
        #endregion SicilSonTebligat

    }
    #endregion BvkTebligatOdemeyeCagriBaslikSV
}
