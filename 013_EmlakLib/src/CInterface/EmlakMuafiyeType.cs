/*
 * Carries an exemption operation for one declaration. It holds numeric keys such as BeyanId,
 * SicilKodu, Yili and the two IslemNosu values, along with the related sicil, declaration and
 * bagimsiz bolum records. It also holds an account list, an exemption detail list, and one
 * accrual-cancellation header with one detail record. The outcome pair is declared as public
 * fields, while every other member is an auto-property.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Data;
using BelmeRo.Lib.CIstek;
using Emlak.Lib.CLib;
using BireyKurum.Lib.CLib;
using BireyKurum.Lib;
using Numarataj.Lib;
using Numarataj.Lib.CLib;
using BireyKurum.Lib.CInterface;
using Emlak.Lib.CInterface;
using SabitTanitimlar.Lib.CLib;


namespace Emlak.Lib.CInterface
{
    public class EmlakMuafiyeType
    {
        public long Id { get; set; }
        public long BeyanId { get; set; }
        public long SicilKodu { get; set; }
        public int BeyanSekli { get; set; }
        public int BeyanTipi { get; set; }
        public int Yili { get; set; }
        public long IslemNosu { get; set; }
        public int BolgeId { get; set; }
        public long SicilBeyanSira { get; set; }
        public long SonIslemNosu { get; set; }
        public BvkSicilCL Sicil { get; set; }
        public EmlakMuafiyetCL EmlakMuafiye { get; set; }
        public BvkBeyanCL Beyan { get; set; }
        public NumBagimsizBolumCL BagimsizBolum { get; set; }
        public List<BvkBeyanHesapEmlakCL> EmlakHesapList { get; set; }
        public List<EmlakMuafiyetDetayCL> EmlakMuafiyetDetayList { get; set; }
        /// <summary>
        /// Both cancellation members are single records, not lists, so one request describes one
        /// header and one detail line.
        /// </summary>
        public BvkTahakkukIptalBaslikCL BvkTahakkukIptalBaslik { get; set; }
        public BvkTahakkukIptalDetayCL BvkTahakkukIptalDetay { get; set; }
        public DataSet Data { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        /// <summary>
        /// Every reference member is created here, so none is null on a new instance. The numeric
        /// keys other than BeyanId keep their zero default without an explicit assignment.
        /// </summary>
        public EmlakMuafiyeType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            BeyanId = 0;
            Sicil = new BvkSicilCL();
            EmlakMuafiye = new EmlakMuafiyetCL();
            Beyan = new BvkBeyanCL();
            BagimsizBolum = new NumBagimsizBolumCL();
            Data = new DataSet();
            EmlakHesapList = new List<BvkBeyanHesapEmlakCL>();
            EmlakMuafiyetDetayList = new List<EmlakMuafiyetDetayCL>();
            BvkTahakkukIptalBaslik = new BvkTahakkukIptalBaslikCL();
            BvkTahakkukIptalDetay = new BvkTahakkukIptalDetayCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
