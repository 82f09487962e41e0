/*
 * Carries a user id and the last receipt number as plain longs, plus a DataSet and a service
 * object created in the constructor.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace GenThk.Lib.CInterface
{
    [Serializable]
    public class SonMakbuzNoType
    {
        public long sonMakbuzNo { get; set; }
        public long KullaniciId { get; set; }
        public DataSet Data { get; set; }

        public ServisIstek ServisKontrol = new ServisIstek();

        public SonMakbuzNoType()
        {
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
