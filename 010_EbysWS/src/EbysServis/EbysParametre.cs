using Ebys.Lib.CInterface;
using Ebys.WS.CIslem;
using System.Data;
using BelmeRo.WS.CIslem;

namespace Ebys.WS.EbysServis
{
    /// <summary>
    /// EbysParametre kaydı için WebService geçid dosyası
    /// </summary>
    public class EbysParametre : IEbysParametre
    {
        /// <summary>
        /// EbysParametre kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysParametreType Islem(string komut, EbysParametreType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // This gateway has no IPTAL branch, so IPTAL also gets the null return at the end.
            if (komut == "OKUID")
            {
                paramIslem.EbysParametreBilgisi = new EbysParametreCI().OkuId(paramIslem.EbysParametreBilgisi.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.EbysParametreBilgisi = new EbysParametreCI().Kayit(paramIslem.EbysParametreBilgisi, paramIslem.ServisKontrol);
                return paramIslem;
            }
            // Any unmatched command, including IPTAL, returns null.
            return null;
        }



        /// <summary>
        /// EbysParametre kaydına ilişkin tüm işlemleri yapar.
        /// </summary>
        /// <param name="komut">Yapılacak İşlemler: OKUID / KAYIT / IPTAL / </param>
        /// <param name="paramIslem">İşlem için gerekli birarada tüm bilgiler</param>
        /// <returns></returns>
        public EbysEImzaParametreType ArsivParametre(string komut, EbysEImzaParametreType paramIslem)
        {
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            if (komut == "OKUID")
            {
                // This always reads the e-signature settings record with Id 1, whatever Id the
                // caller sends; only OKUID is served.
                paramIslem.EbysEImzaParametreBilgisi = new EbysEImzaParametreCI().OkuId(1);
                return paramIslem;
            }
           
            return null;
        }
        /// <summary>
        /// Returns a plain string straight from the data layer after the request check; the
        /// envelope is not sent back.
        /// </summary>
        public string OkuKullanici(EbysParametreType paramIslem)
        {
            EbysParametreType paramGeri = new EbysParametreType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            return new EbysParametreCI().OkuKullanici(paramIslem.EbysParametreBilgisi, paramIslem.ServisKontrol);   
        }

        /// <summary>
        /// Same call as EbysKepKayit.KepKontrol, offered here as well so clients of this gateway
        /// can reach it.
        /// </summary>
        public DataSet KepKontrol(EbysKepKayitType paramIslem)
        {
            EbysKepKayitType paramGeri = new EbysKepKayitType();
            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            paramGeri.gridListe = new EbysKepKayitCI().KepKontrol(paramIslem.aramaKepID);
            return paramGeri.gridListe;
        }
    }
}
