/*
 * Carries the inputs and results of a tapu tarif tipi service call: one record, a result list, a
 * DataSet, service request data, search fields and a result flag with message.
 */
using Emlak.Lib.CLib;
using BelmeRo.Lib.CIstek;
using System;
using System.Collections.Generic;
using System.Data;

namespace Emlak.WS.EmlakServis
{
    /// <summary>
    /// EMLAK TAPU TARİF TİPİ
    /// Client ile veri sınıfları arasındaki layer.
    /// </summary>
    [Serializable()]
    public class EmlakTapuTarifTipiType
    {
        public EmlakTapuTarifTipiCL TapuTarifTipi
        {
            get;
            set;
        }

        public List<EmlakTapuTarifTipiCL> Liste
        {
            get;
            set;
        }

        public ServisIstek ServisKontrol
        {
            get;
            set;
        }


        public DataSet Data
        {
            get;
            set;
        }


        /// <summary>
        /// These are public fields rather than properties. aramaTuru, aramaKodu and aramaAdi are
        /// reset in the constructor to the same values their initializers already give.
        /// </summary>
        public Int32 aramaTuru = 0;
        public Int64 aramaKodu = 0;
        public string aramaAdi = "";
        /// <summary>
        /// IslemSonuc and IslemSonucAciklama rely on their initializers only; they start as false
        /// and empty.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";



        /// <summary>
        /// Every reference member gets a fresh object, so callers can add to Liste or read
        /// TapuTarifTipi right away.
        /// </summary>
        public EmlakTapuTarifTipiType()
        {
            aramaTuru = 0;
            aramaKodu = 0;
            aramaAdi = "";
            TapuTarifTipi = new EmlakTapuTarifTipiCL();
            Liste = new List<EmlakTapuTarifTipiCL>();
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
