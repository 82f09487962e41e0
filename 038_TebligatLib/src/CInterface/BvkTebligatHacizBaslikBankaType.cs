/*
 * Holds a ServisIstek, an aramaID value, a DataSet and one BvkTebligatHacizBaslikBankaCL record.
 * The constructor sets aramaID to zero and recreates the record and the ServisIstek, while the
 * DataSet keeps its initializer instance.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligatHacizBaslikBankaType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public long aramaID = 0;
        public DataSet dsTebligatBaslikBankaListesi = new DataSet();
        public BvkTebligatHacizBaslikBankaCL tebligatBaslikBanka = new BvkTebligatHacizBaslikBankaCL();
        public BvkTebligatHacizBaslikBankaType()
        {
            aramaID = 0;
            tebligatBaslikBanka = new BvkTebligatHacizBaslikBankaCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
