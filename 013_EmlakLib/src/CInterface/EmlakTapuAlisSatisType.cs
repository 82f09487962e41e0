/*
 * Holds the inputs for a title-deed purchase and sale query or update. These include the record
 * and the list of records, the id and registry filters, a nullable deed-journal date range and a
 * type code. The holder also carries the result flag, the result message, a DataSet and the
 * service object. Every object member is created by the constructor.
 */
using System;
using System.Collections.Generic;
using Emlak.Lib.CLib;
using Kent.Common;

namespace Emlak.Lib.CInterface
{
    public class EmlakTapuAlisSatisType
    {
        //Dışarıdan Gelecekler
        public EmlakTapuAlisSatisCL EmlakTapuSatis { get; set; }
        public System.Collections.Generic.List<Emlak.Lib.CLib.EmlakTapuAlisSatisCL> EmlakTapuSatisListe { get; set; }
      
        public System.Data.DataSet Data { get; set; }
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol { get; set; }
        /// <summary>
        /// The lower-case id fields and turu are public fields that start at 0.
        /// </summary>
        public long gbID = 0;
        public long tapuId = 0;
        public long gbBeyanId = 0;
        public long sicilKodu = 0;
        /// <summary>
        /// Both journal dates start as null, and neither the field nor the constructor fills them
        /// in.
        /// </summary>
        public DateTime? BslYevmiyeTarih = null;
        public DateTime? BtsYevmiyeTarih = null;
        public int turu = 0;
        /// <summary>
        /// The field initializers and the constructor both give the result flag false and the
        /// message an empty string, so the final state is the same either way.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";

        public EmlakTapuAlisSatisType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            EmlakTapuSatis = new EmlakTapuAlisSatisCL();
            EmlakTapuSatisListe = new System.Collections.Generic.List<Emlak.Lib.CLib.EmlakTapuAlisSatisCL>();
            Data = new System.Data.DataSet();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }

    }
}
