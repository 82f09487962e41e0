/*
 * Runs a command string against the DuzeltmeIadeParametre record through
 * BvkDuzeltmeIadeParametreCI: OKU reads it, KAYIT saves the request's parameters, and any other
 * command returns null.
 */
using System;
using System.ServiceProcess;
using System.ServiceModel;
using Kent.Common;
using BireyKurum.Lib.CInterface;
using BelmeRo.WS.CIslem; //istek kontrol icin gerekli
using BireyKurum.WS.CIslem;
using BelmeRo.WS.Vt;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkDuzeltmeIadeParametreSV : IBvkDuzeltmeIadeParametreSV
    {
        public BvkDuzeltmeIadeParametreType Islem(string komut, BvkDuzeltmeIadeParametreType pType)
        {
            string vd_LogIslemNo = System.DateTime.Now.Ticks.KentString();
            // The log number is set on the incoming parameters before the command is chosen, so
            // KAYIT saves them with this LogIslemNo; SetDegisenler receives the assigned value.
            pType.DuzeltmeIadeParametre.SetDegisenler(pType.DuzeltmeIadeParametre.LogIslemNo = vd_LogIslemNo);

            BvkDuzeltmeIadeParametreType vd_Type = new BvkDuzeltmeIadeParametreType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            if (komut == "OKU")
            {
                vd_Type.DuzeltmeIadeParametre = new BvkDuzeltmeIadeParametreCI().Oku();
                return vd_Type;
            }
            else if (komut == "KAYIT")
            {
                vd_Type.DuzeltmeIadeParametre = new BvkDuzeltmeIadeParametreCI().Kayit(pType.DuzeltmeIadeParametre, pType.ServisKontrol);
                return vd_Type;
            }
            return null;
        }

    }
}
