/*
 * Looks up a registry record by its code, then either lists that registry's branches or reads a
 * single branch. Both methods do the same steps in the same order: they check the request's
 * service control with ServisIstekIslemCI.IstekKontrol, turn SicilKodu into the registry record,
 * and use that record's Id to limit the branch lookup.
 */
using System.Data;

using BelmeRo.WS.CIslem;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib.CInterface;
using BireyKurum.WS.CIslem;
using Kent.Common;
using BelmeRo.WS.Vt;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkSicilSubeAramaSV : IBvkSicilSubeAramaSV
    {
        public BvkSicilSubeAramaType SubeListesi(BvkSicilSubeAramaType pType)
        {
            var retVal = new BvkSicilSubeAramaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilCL SicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);
            DataTable SubeTablo = new BvkSicilSubeCI().SubeTable(SicilCL.Id, pType.SubeKodu, pType.SubeAdi, pType.SubeYetkilAdi);
            // The branch list is filtered by branch code, branch name and authorised person's
            // name, and it goes back inside the response's Data set.
            retVal.Data.Tables.Add(SubeTablo);
            return retVal;
        }

        public BvkSicilSubeAramaType SubeKoduOku(BvkSicilSubeAramaType pType)
        {
            var retVal = new BvkSicilSubeAramaType();
            ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            BvkSicilCL SicilCL = new BvkSicilCI().OkuKey(pType.SicilKodu);
            retVal.SicilSubeCL = new BvkSicilSubeCI().OkuKey(SicilCL.Id, pType.SubeKodu);
            return retVal;
        }
    }
}
