/*
 * Serializable request and reply object for general parameter reads, carrying an id, kps code,
 * name, aramaTur and il, ilce and bucak filters next to a NumGenelParametreCL, a DataSet and a
 * service control object. Unlike the other types here, it has no IslemSonuc or IslemSonucAciklama
 * field.
 */
using System;
using System.Data;
using System.Data.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;

namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumGenelParametreType
    {
        public long aramaId = 0;
        public long aramaKpsKodu = 0;
        public String aramaAdi = "";
        public long aramaTur = 0;
        public long aramaIlId = 0;
        public long aramaIlceId = 0;
        public String aramaIlceIdler = "";
        public long aramaBucakId = 0;
        public String aramaBucakIdler = "";        
        public NumGenelParametreCL genelParametre = new NumGenelParametreCL();
        public DataSet Data = new DataSet();
        public ServisIstek ServisKontrol = new ServisIstek();
        /// <summary>
        /// Only aramaId, genelParametre and ServisKontrol are reassigned; Data keeps its
        /// initializer DataSet.
        /// </summary>
        public NumGenelParametreType()
        {   
            aramaId = 0;
            genelParametre = new NumGenelParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
