/*
 * Routes a command string to a read or save of a user parameter record. The service control data
 * goes to the request check before any command is matched. The result is returned inside a new
 * response object.
 */
using BelmeRo.WS.CIslem;
using Tebligat.Lib.CInterface;
using System.Transactions;
using Tebligatlar.WS.CIslem;

namespace Tebligat.WS.TebligatServis
{
    public class BvkTebligatKullaniciParametreSV : IBvkTebligatKullaniciParametreSV
    {
        public BvkTebligatKullaniciParametreType Islem(string komut, BvkTebligatKullaniciParametreType pType)
        {

            BvkTebligatKullaniciParametreType _sonuc = new BvkTebligatKullaniciParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            // Commands are matched case-sensitively. Any other value, such as "okuid", returns
            // null instead of a response.
            if (komut == "OKUID")
            {
                _sonuc.ParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuId(pType.ParametreBilgi.Id);
                return _sonuc;
            }
            else if (komut == "OKUKEY")
            {
                _sonuc.ParametreBilgi = new BvkTebligatKullaniciParametreCI().OkuKey(pType.aramaBelgeTipi, pType.aramaKullaniciID);
                return _sonuc;
            }
            else if (komut == "KAYIT")
            {
                // Saving also receives the service control data, unlike the two reads.
                _sonuc.ParametreBilgi = new BvkTebligatKullaniciParametreCI().Kayit(pType.ParametreBilgi, pType.ServisKontrol);
                return _sonuc;
            }
            else
                return null;
            
        }
    }
}
