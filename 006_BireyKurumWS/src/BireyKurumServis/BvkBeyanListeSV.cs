/*
 * Serves the declaration list screen, with each method wrapping a single call to a CI class and
 * returning its result. The calls read a declaration by id, an independent unit by address number,
 * a registry record by code, the filtered declaration list and the region list. Only BeyanListesi
 * and BolgeDoldur run ServisIstekIslemCI.IstekKontrol on the incoming ServisKontrol first; the
 * single-record readers skip it.
 */
using BelmeRo.WS.CIslem;
using BireyKurum.Lib.CInterface;
using BireyKurum.Lib.CLib;
using BireyKurum.WS.CIslem;
using Kent.Common;
using Numarataj.Lib.CLib;
using Numarataj.WS.CIslem;
using SabitTanitimlar.WS.CIslem;
using System.Data;
using System.Security.Cryptography.X509Certificates;

namespace BireyKurum.WS.BireyKurumServis
{
    public class BvkBeyanListeSV : IBvkBeyanListeSV
    {
        public BvkBeyanCL BeyanOkuID(BvkBeyanCL pType)
        {
            BvkBeyanCL dondur = new BvkBeyanCL();

            // The empty BvkBeyanCL created above is replaced outright by what OkuId returns, so
            // pType only supplies the Id.
            dondur = new BvkBeyanCI().OkuId(pType.Id);

            return dondur;
        }
        public NumBagimsizBolumCL AdresNoOku(BvkBeyanListeType pType)
        {
            NumBagimsizBolumCL dondur = new NumBagimsizBolumCL();

            dondur = new NumBagimsizBolumCI().AdresNoOku(pType.BeyanListe.AdresNo);

            return dondur;
        }

        public NumBagimsizBolumCL BagimsizBolumKoduOku(BvkBeyanListeType pType)
        {
            NumBagimsizBolumCL dondur = new NumBagimsizBolumCL();

            dondur = new NumBagimsizBolumCI().OkuKey(pType.BeyanListe.AdresNo );

            return dondur;
        }

        public BvkSicilType SicilKoduOku(BvkBeyanListeType pType)
        {
            BvkSicilType dondur = new BvkSicilType();

            dondur.Sicil = new BvkSicilCI().OkuKey(pType.BeyanListe.BvkSicilKodu);

            return dondur;
        }

        public BvkBeyanListeType BeyanListesi(BvkBeyanListeType paramIslem)
        {
            BvkBeyanListeType dondur = new BvkBeyanListeType();

            ServisIstekIslemCI.IstekKontrol(paramIslem.ServisKontrol);

            // The whole request goes to BvkBeyanListeCI.BeyanListe, and the table it returns is
            // added to the response's Data unchanged.
            DataTable data2 = new BvkBeyanListeCI().BeyanListe(paramIslem);
            dondur.Data.Tables.Add(data2);

            return dondur;
        }


        public BeyanListesiType BolgeDoldur(BeyanListesiType pType)
        {
            BeyanListesiType dondur = new BeyanListesiType();

          ServisIstekIslemCI.IstekKontrol(pType.ServisKontrol);

            dondur.BolgeListe = new SbtBolgeCI().Liste(1, 0, "");

            return dondur;
        }
    }

   
}
