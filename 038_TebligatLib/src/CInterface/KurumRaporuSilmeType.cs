/*
 * Serializable object carrying a ServisIstek, the long ids NesneId and RaporId, and a DataSet. The
 * constructor sets both ids to zero and creates new request and DataSet instances.
 */
using System;
using System.Data;
using BelmeRo.Lib.CIstek;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class KurumRaporuSilmeType
    {
        public ServisIstek ServisKontrol = new ServisIstek();

        public long NesneId { get; set; } = 0L;
        public long RaporId { get; set; } = 0L;
        public DataSet Data { get; set; } = new DataSet();

        public KurumRaporuSilmeType()
        {
            ServisKontrol = new ServisIstek();
            NesneId = 0L;
            RaporId = 0L;
            Data = new DataSet();
        }
    }
}
