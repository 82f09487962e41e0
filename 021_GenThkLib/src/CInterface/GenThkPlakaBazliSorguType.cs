/*
 * Carries a three-part plate value (Plaka1, Plaka2, Plaka3) and a SorguSekli selector to a query,
 * and holds the DataSet result. The constructor does not create Istek, so it is null until the
 * caller assigns it.
 */
using BelmeRo.Lib.CIstek;
using System;
using System.Data;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class GenThkPlakaBazliSorguType
    {
        public ServisIstek Istek { get; set; }
        public int Plaka1 { get; set; }
        public string Plaka2 { get; set; }
        public int Plaka3 { get; set; }
        public int SorguSekli { get; set; }

        public DataSet Data { get; set; }

        public GenThkPlakaBazliSorguType()
        {
            Plaka1 = 0;
            Plaka2 = "";
            Plaka3 = 0;
            SorguSekli = 0;
            Data = new DataSet();
        }
    }
}
