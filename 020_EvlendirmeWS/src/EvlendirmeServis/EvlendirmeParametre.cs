/*
 * Handles the parameter record service. Islem recognises only OKUID and KAYIT; for those it
 * replaces parametreBean with the EvlendirmeParametreCI result and returns the same request. Any
 * other command returns null.
 */
using Evlendirme.Lib.CInterface;
using Evlendirme.WS.CIslem;
using System.Web;

namespace Evlendirme.WS.EvlendirmeServis
{
    public class EvlendirmeParametre : IEvlendirmeParametre
    {
        public EvlendirmeParametreType Islem(string komut, EvlendirmeParametreType paramIslem)
        {
            EvlendirmeParametreType islemVeri = new EvlendirmeParametreType();
            if (komut == "OKUID")
            {
                paramIslem.parametreBean = new EvlendirmeParametreCI().OkuId(paramIslem.parametreBean.Id);
                return paramIslem;
            }
            else if (komut == "KAYIT")
            {
                paramIslem.parametreBean = new EvlendirmeParametreCI().Kayit(paramIslem.parametreBean, paramIslem.ServisKontrol);
                return paramIslem;
            }
            else return null;             
        }
    }
}
