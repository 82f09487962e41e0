/*
 * Checks ServisKontrol, then returns the request unchanged for KAYIT without a data-layer call,
 * and returns null for any other command.
 */
namespace Ebys.WS.EbysServis
{
    public class EbysLog : Lib.CInterface.IEbysLog
    {
        public Ebys.Lib.CInterface.EbysLogType Islem(string komut, Ebys.Lib.CInterface.EbysLogType paramIslem)
        {
            // Servis Id ve Servis Parola Kontrolü
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            if (komut == "KAYIT")
            {
                return paramIslem;
            }
            return null;
        }
    }
}
