/*
 * Exposes read, save and cancel operations on TecilOranlariType, and each one first passes the
 * request's ServisKontrol to ServisIstekIslemCI.IstekKontrol. Reads and saves are handed to a new
 * TecilOranlariCI on every call, so no state is kept between requests.
 */
using System;
using BelmeRo.Lib.Vt;
using BelmeRo.WS.Vt;
using BelmeRo.Lib;
using Tecil.Lib.CInterface;
using Tecil.WS.CIslem;

namespace Tecil.WS.TecilServis
{
    public class TecilOranlariSV : ITecilOranlariSV
    {
        public TecilOranlariType Oku(TecilOranlariType pType)
        {
            TecilOranlariType pCik = new TecilOranlariType();

            //İstek Kontrol
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //İş
            TecilOranlariCI cIslem = new TecilOranlariCI();
            // The empty object created above is thrown away, and the caller gets whatever Yukle
            // returns for the requested Teciltipi.
            pCik = cIslem.Yukle(pType.Teciltipi);
            return pCik;
        }

        public TecilOranlariType Kayit(TecilOranlariType pType)
        {
            //İşlem No
            string IslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            // The current DateTime tick count, as a string, is stamped on the input as its log
            // number before the request check, so every save attempt carries one.
            pType.LogIslemNo = IslemNo;

            //Çıktı değerleri
            TecilOranlariType pCik = new TecilOranlariType();

            //İstek Kontrol
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            //İş
            TecilOranlariCI cIslem = new TecilOranlariCI();
            cIslem.Kayit(pType);

            return pCik;
        }
        
        public TecilOranlariType Iptal(TecilOranlariType pType)
        {
            //İşlem No
            string IslemNo = Kent.Common.ObjeDonustur.KentString(DateTime.Now.Ticks);
            pType.LogIslemNo = IslemNo;

            //Çıktı değerleri
            TecilOranlariType pCik = new TecilOranlariType();

            //İstek Kontrol
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            return pCik;
        }
    }
}
