/*
 * Three service operations that each pass the request's ServisKontrol to IstekKontrol and then
 * fill a new response object. The two list operations hand the whole request to BvkBeyanDetayCtvCI
 * and add the returned table to the response's Data set. CtvBeyanOkuId instead chains three
 * single-record reads by Id.
 */
using Ctv.Lib.CInterface;
using DbKurum = BireyKurum.WS.CIslem;

namespace Ctv.WS.CtvServis {
    public class CtvEmlakIsyeriAramaSV : ICtvEmlakIsyeriAramaSV {
        public CtvEmlakIsyeriAramaType SicilListe(CtvEmlakIsyeriAramaType paramIslem) {
            var cType = new CtvEmlakIsyeriAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            var dt = new CIslem.BvkBeyanDetayCtvCI().SicilListe(paramIslem);
            // The new response carries nothing else, so this table is all the caller gets back.
            cType.Data.Tables.Add(dt);
            return cType;
        }

        public CtvEmlakIsyeriAramaType CtvBeyanOkuId(CtvEmlakIsyeriAramaType pType) {
            var cType = new CtvEmlakIsyeriAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);
            // Order matters here: the Sicil and Bagimsiz reads take their Ids from the Beyan just
            // loaded, so that read must come first.
            cType.Beyan = new DbKurum.BvkBeyanCI().OkuId(pType.Beyan.Id);
            cType.Sicil = new DbKurum.BvkSicilCI().OkuId(cType.Beyan.SicilId);
            cType.Bagimsiz = new Numarataj.WS.CIslem.NumBagimsizBolumCI().OkuId(cType.Beyan.BagimsizBolumId);
            return cType;
        }

        public CtvEmlakIsyeriAramaType BinaSahibiSicilListe(CtvEmlakIsyeriAramaType paramIslem) {
            var cType = new CtvEmlakIsyeriAramaType();
            BelmeRo.WS.CIslem.ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);
            var dt = new CIslem.BvkBeyanDetayCtvCI().BinaSahibiSicilListe(paramIslem);
            cType.Data.Tables.Add(dt);
            return cType;
        }
    }
}
