/*
 * Serializable holder for a land-registry lookup tied to a registry and a declaration. It carries
 * the input ids, the neighbourhood id and district name, the result flag and the result and
 * warning messages. It also holds the parameter, parcel, street and registry objects and a list of
 * registry-info records. The constructor creates the registry, street, DataSet and service
 * objects. Both parcel-info members stay null until assigned.
 */
using System;
using System.Collections.Generic;
using Kent.Common;

namespace Emlak.Lib.CInterface
{
    [Serializable]
    public class EmlakTakbisType
    {

        #region Public Values
        //   Dışardan Gelecek
   
        public Int64 SicilKodu { get; set; }
        public Int64 SicilId { get; set; }
        public Int64 BeyanId { get; set; }
        /// <summary>
        /// MahalleID is a string while the other ids are Int64, so callers must pass it as text.
        /// </summary>
        public string MahalleID { get; set; }
        public Int64 HisseId { get; set; }
        public Int64 BeyanTipi { get; set; }
        public Int64 Adresno { get; set; }
        public Int64 TasinmazId { get; set; } 
        public string TapuDurum { get; set; }
        public string IlceAdi { get; set; }

        //işlem Sonu Bilgiler
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }
        public string UyariMesaji { get; set; }

        public BireyKurum.Lib.CLib.BvkSicilCL Sicil { get; set; }

        /// <summary>
        /// Both parameter objects are created by their own initializers, so each instance holds two
        /// distinct TakbisParametreCL objects.
        /// </summary>
        public TakbisV1.Lib.CLib.TakbisParametreCL TakbisParametre1 = new TakbisV1.Lib.CLib.TakbisParametreCL();
        public TakbisV1.Lib.CLib.TakbisParametreCL TakbisParametre = new TakbisV1.Lib.CLib.TakbisParametreCL();

        /// <summary>
        /// The constructor does not create either parcel-info member, so both read null until a
        /// caller assigns them.
        /// </summary>
        public TakbisV1.Lib.CLib.TakbisAdaParselBilgiCL TakbisAdaParselBilgi { get; set; }
        public TakbisV1.Lib.CLib.TakbisAdaParselBilgiCL TakbisAdaParselBilgiV2 { get; set; }
        public Numarataj.Lib.CLib.NumCsbmCL CsbmBilgi { get; set; }
        public System.Data.DataSet Data { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }

        #endregion

        /// <summary>
        /// TakbisBilgileri and Liste are independent: the single record is not added to the list,
        /// and the list starts empty.
        /// </summary>
        public Emlak.Lib.CLib.BvkTakbisBilgileriCL TakbisBilgileri = new Emlak.Lib.CLib.BvkTakbisBilgileriCL();
        public List<CLib.BvkTakbisBilgileriCL> Liste = new List<Emlak.Lib.CLib.BvkTakbisBilgileriCL>();


        #region Constructor
        /// <summary>
        /// UyariMesaji, like the result message, starts empty rather than null, so it can be
        /// appended to without a null check.
        /// </summary>
        public EmlakTakbisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            UyariMesaji = "";

            Sicil = new BireyKurum.Lib.CLib.BvkSicilCL();

            CsbmBilgi = new Numarataj.Lib.CLib.NumCsbmCL();
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
        #endregion

    }
}
