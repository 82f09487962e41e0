/*
 * Serializable carrier for toplu haciz bildirisi work. It holds a ServisIstek, a BvkSicilCL, a
 * result flag with text, a DataSet, a RaporFormatType and several long and int values. It also
 * carries the toplu header, detail and detail list, a haciz header, and user and general parameter
 * objects. A separate tekli bildiri header, detail and list sit alongside, so one instance can
 * hold both forms at once. The only code is the constructor.
 */
using System;
using System.Data;
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tebligat.Lib.CLib;
using BelmeRo.Lib.CInterface;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TopluHacizBildirisiBaslikType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public BireyKurum.Lib.CLib.BvkSicilCL Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();
        public bool IslemSonuc { get; set; } = false;
        public string IslemSonucAciklama { get; set; } = "";
        public DataSet data = new DataSet();
        public int aramaBelgeTipi = 0;
        public long aramaKullaniciID = 0L;

        public BelmeRo.Lib.CInterface.RaporFormatType RaporFormatType = new BelmeRo.Lib.CInterface.RaporFormatType();
        /// <summary>
        /// sonIslemNo and sonrakiIslemNo are independent fields that both start at zero. The
        /// constructor does not reset them, nor aramaBildiri, baslikKurumTipiId or baslikKurumId.
        /// </summary>
        public long sonIslemNo = 0L;
        public long sonrakiIslemNo = 0L;
        public long aramaBildiri = 0L;
        public long baslikKurumTipiId = 0L;
        public long baslikKurumId = 0L;

        public TopluHacizBildirisiBaslikCL TopluHacizBildirisiBaslik = new TopluHacizBildirisiBaslikCL();
        public TopluHacizBildirisiDetayCL TopluHacizBildirisiDetay = new TopluHacizBildirisiDetayCL();
        public List<TopluHacizBildirisiDetayCL> DetayList = new List<TopluHacizBildirisiDetayCL>();

        public BvkTebligatHacizBaslikCL HacizBaslik = new BvkTebligatHacizBaslikCL();
        public BvkTebligatKullaniciParametreCL KullaniciParametreBilgi = new BvkTebligatKullaniciParametreCL();

        public BvkTebligatHacizBildiriBaslikCL TekliHacizBildirisiBaslik = new BvkTebligatHacizBildiriBaslikCL();
        public BvkTebligatHacizBildiriDetayCL TekliHacizBildirisiDetay = new BvkTebligatHacizBildiriDetayCL();
        /// <summary>
        /// Holds the tekli detail type, unlike DetayList, which holds TopluHacizBildirisiDetayCL;
        /// both lists start empty.
        /// </summary>
        public List<BvkTebligatHacizBildiriDetayCL> TekliDetayList = new List<BvkTebligatHacizBildiriDetayCL>();

        public BvkTebligatGenelParametreCL GenelParametre = new BvkTebligatGenelParametreCL();

        /// <summary>
        /// Recreates every object field except Sicil and RaporFormatType, which keep their
        /// initializer instances. The long and int fields and the result pair are not touched and
        /// keep their declared defaults.
        /// </summary>
        public TopluHacizBildirisiBaslikType()
        {
            TopluHacizBildirisiBaslik = new TopluHacizBildirisiBaslikCL();
            TopluHacizBildirisiDetay = new TopluHacizBildirisiDetayCL();
            HacizBaslik = new BvkTebligatHacizBaslikCL();
            KullaniciParametreBilgi = new BvkTebligatKullaniciParametreCL();

            TekliHacizBildirisiBaslik = new BvkTebligatHacizBildiriBaslikCL();
            TekliHacizBildirisiDetay = new BvkTebligatHacizBildiriDetayCL();
            DetayList = new List<TopluHacizBildirisiDetayCL>();
            TekliDetayList = new List<BvkTebligatHacizBildiriDetayCL>();

            GenelParametre = new BvkTebligatGenelParametreCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
            data = new DataSet();
        }
    }
}
