/*
 * Puts in one serializable object the search inputs (aramaTuru, aramaKodu, aramaAdi), a result
 * flag and text, a KiraGrupTanimiCL record, a ServisIstek and a DataSet.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;
using System.Data.SqlClient;

namespace Kira.CInterface
{
    [Serializable]
    public class KiraGrupTanimiType
    {
        public int aramaTuru = 0;
        public long aramaKodu = 0;
        public string aramaAdi = "";
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public Kira.Lib.CLib.KiraGrupTanimiCL KiraGrupTanimi = new Kira.Lib.CLib.KiraGrupTanimiCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        /// <summary>
        /// Recreates the record and ServisIstek objects, so each instance ends up with its own
        /// fresh ones.
        /// </summary>
        public KiraGrupTanimiType()
        {
            KiraGrupTanimi = new Kira.Lib.CLib.KiraGrupTanimiCL();
            ServisKontrol = new ServisIstek();
        }
    }

}
