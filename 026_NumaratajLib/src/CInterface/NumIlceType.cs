/*
 * Serializable request and reply object for ilce lookups by aramaTur, kps code, name and il id,
 * with a result flag and message, a NumIlceCL record and two DataSets.
 */
using System;
using System.Data;
using System.Data.Common;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;


namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumIlceType
    {
        public long aramaTur = 0;
        public long aramaKpsKodu = 0;
        public String aramaAdi = "";
        public long aramaIlId = 0;
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        /// <summary>
        /// İlceBilgi begins with a dotted capital İ and must be referenced with that exact
        /// character.
        /// </summary>
        public NumIlceCL İlceBilgi = new NumIlceCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsIlce = new DataSet();
        public DataSet Data = new DataSet();
        public NumIlceType()
        {
            aramaTur = 0;
            aramaKpsKodu = 0;
            aramaAdi = "";
            dsIlce = new DataSet();
            İlceBilgi = new NumIlceCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
