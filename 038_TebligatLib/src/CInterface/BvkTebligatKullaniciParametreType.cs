/*
 * Carries an aramaBelgeTipi and aramaKullaniciID search pair, one BvkTebligatKullaniciParametreCL,
 * a ServisIstek and a DataSet, with no behavior of its own.
 */
using Microsoft.Win32;
using System.Data;
using BelmeRo.Lib.CIstek;
using Tebligat.Lib.CLib;
using Tebligat.Lib.CInterface;
using BireyKurum.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligatKullaniciParametreType
    {
        public int aramaBelgeTipi = 0;
        public long aramaKullaniciID=0;
        
        public BvkTebligatKullaniciParametreCL ParametreBilgi = new BvkTebligatKullaniciParametreCL();
        public ServisIstek ServisKontrol=new ServisIstek();
        public DataSet dsTebligatBaslikListesi = new DataSet();

        /// <summary>
        /// dsTebligatBaslikListesi is not reset here, so it stays the empty DataSet from its
        /// initializer.
        /// </summary>
        public BvkTebligatKullaniciParametreType()
        {
            aramaBelgeTipi = 0;
            aramaKullaniciID = 0;
            ParametreBilgi = new BvkTebligatKullaniciParametreCL();
            ServisKontrol= new ServisIstek();
        }
    }
}
