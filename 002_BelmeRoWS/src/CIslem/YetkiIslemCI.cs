/*
 * Answers permission questions by calling Oracle functions in a scalar SELECT from DUAL, with the
 * values formatted straight into the SQL. A result of 1 grants the permission, and any other value
 * denies it. The module, menu, form and button checks differ only in the object type code, 1 to 4,
 * that they pass to KentYetki.
 */
using BelmeRo.WS.Vt;
using Kent.Common;
using BelmeRo.Lib.DorlezaNesne;

namespace BelmeRo.WS.CIslem
{
    public static class YetkiIslemCI
    {
        public static bool KentYetki(long kullaniciId, int nesneTur, long nesneId)
        {
            var ret = ObjeDonustur.KentDbInt(VtIslem.ExecuteScalar(string.Format("Select FN_SERVISKULLANICIYETKI({0},{1},{2}) Yetki from DUAL", kullaniciId, nesneTur, nesneId)));
            return ret == 1;
        }
        public static bool ModulYetki(long kullaniciId, long nesneId)
        {
            return KentYetki(kullaniciId, 1, nesneId);            
        }
        public static bool MenuYetki(long kullaniciId, long nesneId)
        {
            return KentYetki(kullaniciId, 2, nesneId);
        }
        public static bool FormYetki(long kullaniciId, long nesneId)
        {
            return KentYetki(kullaniciId, 3, nesneId);
        }
        public static bool ButonYetki(long kullaniciId, long nesneId)
        {
            return KentYetki(kullaniciId, 4, nesneId);
        }
        /// <summary>
        /// Uses a separate database function and passes the button kind as its enum's integer
        /// value.
        /// </summary>
        public static bool KayitButonYetki(long kullaniciId,ButonYetkiTur butonTur, long nesneId)
        {
            var ret = ObjeDonustur.KentDbInt(VtIslem.ExecuteScalar(string.Format("SELECT FN_SERVISKULLANICIKYTBTNYETKI({0},{1},{2}) Yetki from DUAL", kullaniciId, (int)butonTur, nesneId)));
            return ret == 1;
        }
    }
}
