/*
 * WCF service exposing add, update, delete and read for DjaBelgeType records through one shared
 * instance. Every call first passes the request's Istek to ServisIstekIslemCI.IstekKontrol and
 * only then hands the data to the static DjaGridCI.
 */
using BelmeRo.Lib.CInterface;
using BelmeRo.Lib.CLib;
using BelmeRo.WS.CIslem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace BelmeRo.WS.BelmeRoServis
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class SrvDjaGridSV : ISrvDjaGridSV
    {
        public DjaBelgeCL Ekle(DjaBelgeType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            return DjaGridCI.Ekle(gType);
        }
        public void Guncelle(DjaBelgeType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            DjaGridCI.Guncelle(gType);
        }
        public void KayitSil(DjaBelgeType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            DjaGridCI.KayitSil(gType);
        }
        public List<DjaBelgeCL> KayitOku(DjaBelgeType gType)
        {
            ServisIstekIslemCI.IstekKontrol(gType.Istek);
            // Reading passes only the document's BelgeId and Tip, so other fields of Belge do not
            // affect the result.
            return DjaGridCI.KayitOku(gType.Belge.BelgeId, gType.Belge.Tip);
        }
    }
}
