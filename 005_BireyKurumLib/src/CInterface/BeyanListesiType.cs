/*
 * Holds a list request and its response. The result flag, message and ServisKontrol are
 * auto-properties set in the constructor. The region list and Data come from field initializers.
 */
using BelmeRo.Lib.CIstek;
using SabitTanitimlar.Lib.CLib;
using System.Collections.Generic;
using System.Data;

namespace BireyKurum.Lib.CInterface
{
    public class BeyanListesiType
    {
        public ServisIstek ServisKontrol { get; set; }
        public bool IslemSonuc { get; set; }
        public string IslemSonucAciklama { get; set; }

        /// <summary>
        /// BolgeListe is not touched by the constructor, so it starts as an empty list from its
        /// initializer.
        /// </summary>
        public List<SbtBolgeCL> BolgeListe = new List<SbtBolgeCL>();

        public DataSet Data = new DataSet();


        public BeyanListesiType()
        {
            IslemSonuc = false;
            IslemSonucAciklama = "";
            Data = new DataSet();
            ServisKontrol = new ServisIstek();
        }
    }
}
