/*
 * [Serializable] carrier for the SMS contract, holding a ServisIstek, a DataSet, an optional
 * operation date and a result flag with its description.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace Evlendirme.Lib.CInterface
{
    [Serializable]
    public class SmsGonderimType
    {
        public SmsGonderimType()
        {
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet Data = new DataSet();

        public DateTime? pIslemTarihi;
        /// <summary>
        /// IslemSonuc starts false and IslemSonucAciklama starts empty until a call sets them.
        /// </summary>
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
    }
}
