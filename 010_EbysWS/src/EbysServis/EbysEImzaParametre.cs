/*
 * Exposes read, save and cancel operations for e-signature settings and related lists of invalid
 * algorithms, blacklisted algorithms, signature logs and blacklisted certificates, each through
 * its own business class. Every operation first runs the request check on the caller's
 * ServisKontrol and only then acts. The command methods branch on the komut string, put the
 * business class result into the record field of the request object they were given, and return
 * that same object. Unmatched commands return null. The list methods return a DataSet straight
 * from the business class.
 */
using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Data;
using BelmeRo.WS.CIslem;
using Ebys.Lib.CLib;


namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysEImzaParametre kaydı için WebService geçid dosyası
    /// </summary>
    public class EbysEImzaParametre : IEbysEImzaParametre
    {
        /// <summary>
        /// EbysEImzaParametre kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysEImzaParametreType Islem(string komut, EbysEImzaParametreType paramIslem)
        {
            // The check runs before komut is examined, so a request with an unknown command still
            // goes through it before null is returned.
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // Matching uses C# string equality, which is exact and case-sensitive, so "okuid" or "
            // OKUID" reaches none of the branches.
            if (komut == "OKUID")
            {
                // Only the Id of the incoming record is used for the read. The whole record field
                // is then replaced by what OkuId returns, so any other values the caller sent in
                // it are dropped.
                paramIslem.EbysEImzaParametreBilgisi = new EbysEImzaParametreCI().OkuId(paramIslem.EbysEImzaParametreBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                // The full record and the caller's ServisKontrol go to Kayit, and the returned
                // record replaces the one that was sent.
                paramIslem.EbysEImzaParametreBilgisi = new EbysEImzaParametreCI().Kayit(paramIslem.EbysEImzaParametreBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            // This method handles only OKUID and KAYIT. IPTAL, like any other command here,
            // reaches this line and returns null.
            return null;
        }
        /// <summary>
        /// Dispatches the same way as Islem for invalid-algorithm records, and also handles IPTAL.
        /// </summary>
        public EbysImzaGecersizAlgoritmaType IslemGecersizAlgoritma(string komut, EbysImzaGecersizAlgoritmaType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysImzaGecersizAlgoritmaBilgisi = new EbysImzaGecersizAlgoritmaCI().OkuId(paramIslem.EbysImzaGecersizAlgoritmaBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysImzaGecersizAlgoritmaBilgisi = new EbysImzaGecersizAlgoritmaCI().Kayit(paramIslem.EbysImzaGecersizAlgoritmaBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysImzaGecersizAlgoritmaBilgisi = new EbysImzaGecersizAlgoritmaCI().Iptal(paramIslem.EbysImzaGecersizAlgoritmaBilgisi, paramIslem.ServisKontrol);
                // A non-empty SonucAciklama on the returned record sets IslemSonuc and copies the
                // text into IslemSonucAciklama. For example, "x" gives IslemSonuc true with the
                // text "x". With "", both fields keep whatever values the caller sent.
                // SonucAciklama must not be null here, because its Length is read directly.
                if (paramIslem.EbysImzaGecersizAlgoritmaBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysImzaGecersizAlgoritmaBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }
        /// <summary>
        /// Uses the same three-command pattern for blacklisted-algorithm records, including the
        /// IPTAL result copy.
        /// </summary>
        public EbysImzaBlackListAlgoritmaType IslemAlgoritma(string komut, EbysImzaBlackListAlgoritmaType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysImzaBlackListAlgoritmaBilgisi = new EbysImzaBlackListAlgoritmaCI().OkuId(paramIslem.EbysImzaBlackListAlgoritmaBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysImzaBlackListAlgoritmaBilgisi = new EbysImzaBlackListAlgoritmaCI().Kayit(paramIslem.EbysImzaBlackListAlgoritmaBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysImzaBlackListAlgoritmaBilgisi = new EbysImzaBlackListAlgoritmaCI().Iptal(paramIslem.EbysImzaBlackListAlgoritmaBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysImzaBlackListAlgoritmaBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysImzaBlackListAlgoritmaBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }
        /// <summary>
        /// Log records support the same OKUID, KAYIT and IPTAL commands as the other record types,
        /// plus a fourth command, SONKOD.
        /// </summary>
        public EbysImzaLogType IslemLog(string komut, EbysImzaLogType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysImzaLogBilgisi = new EbysImzaLogCI().OkuId(paramIslem.EbysImzaLogBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysImzaLogBilgisi = new EbysImzaLogCI().Kayit(paramIslem.EbysImzaLogBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysImzaLogBilgisi = new EbysImzaLogCI().Iptal(paramIslem.EbysImzaLogBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysImzaLogBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysImzaLogBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            else if (komut == "SONKOD")
            {
                // SONKOD ignores the incoming record. It passes the literal "SONKOD" to OkuSonKod
                // and replaces the record field with the result.
                paramIslem.EbysImzaLogBilgisi = new EbysImzaLogCI().OkuSonKod("SONKOD");
                return paramIslem;
            }
            return null;
        }
        /// <summary>
        /// Uses the same OKUID, KAYIT and IPTAL dispatch for blacklisted-certificate records.
        /// </summary>
        public EbysImzaBlackListSertifikaType IslemSertifika(string komut, EbysImzaBlackListSertifikaType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                paramIslem.EbysImzaBlackListSertifikaBilgisi = new EbysImzaBlackListSertifikaCI().OkuId(paramIslem.EbysImzaBlackListSertifikaBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysImzaBlackListSertifikaBilgisi = new EbysImzaBlackListSertifikaCI().Kayit(paramIslem.EbysImzaBlackListSertifikaBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else if (komut == "IPTAL")
            {
                paramIslem.EbysImzaBlackListSertifikaBilgisi = new EbysImzaBlackListSertifikaCI().Iptal(paramIslem.EbysImzaBlackListSertifikaBilgisi, paramIslem.ServisKontrol);
                if (paramIslem.EbysImzaBlackListSertifikaBilgisi.SonucAciklama.Length > 0)
                {
                    paramIslem.IslemSonuc = true;
                    paramIslem.IslemSonucAciklama = paramIslem.EbysImzaBlackListSertifikaBilgisi.SonucAciklama;
                }
                return paramIslem;
            }
            return null;
        }

        /// <summary>
        /// Besides the check on ServisKontrol, the request is not used, and gridDoldur takes no
        /// filter, so the list does not depend on anything else the caller sends.
        /// </summary>
        public DataSet AlgoritmaGecersiListe(EbysImzaGecersizAlgoritmaType paramIslem)
        {
            EbysImzaGecersizAlgoritmaType paramGeri = new EbysImzaGecersizAlgoritmaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            return new EbysImzaGecersizAlgoritmaCI().gridDoldur();
        }
        public DataSet AlgoritmaListe(EbysImzaBlackListAlgoritmaType paramIslem)
        {
            EbysImzaBlackListAlgoritmaType paramGeri = new EbysImzaBlackListAlgoritmaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // As with the invalid-algorithm list, the request serves only the check, and the
            // blacklisted-algorithm list is built without parameters.
            return new EbysImzaBlackListAlgoritmaCI().gridDoldur();
        }

        public DataSet SertifikaListe(EbysImzaBlackListSertifikaType paramIslem)
        {
            EbysImzaBlackListSertifikaType paramGeri = new EbysImzaBlackListSertifikaType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The certificate list is also built without any filter from the request.
            return new EbysImzaBlackListSertifikaCI().gridDoldur();
        }

        public DataSet LogListe(EbysImzaLogType paramIslem)
        {
            EbysImzaLogType paramGeri = new EbysImzaLogType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            // The log list is the only list in this class that forwards a filter, the request's
            // aramaKodu, to the business class.
            return new EbysImzaLogCI().gridDoldur(paramIslem.aramaKodu);
        }

    }
}
