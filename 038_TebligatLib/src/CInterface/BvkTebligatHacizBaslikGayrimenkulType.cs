/*
 * Holds a ServisIstek, an aramaID value, a DataSet and one BvkTebligatHacizBaslikGayrimenkulCL
 * record. The constructor sets aramaID to zero and recreates the record and the ServisIstek, while
 * the DataSet keeps its initializer instance unchanged.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligatHacizBaslikGayrimenkulType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public long aramaID = 0;
        public DataSet dsTebligatBaslikGayrimenkulListesi = new DataSet();
        public BvkTebligatHacizBaslikGayrimenkulCL tebligatBaslikGayrimenkul = new BvkTebligatHacizBaslikGayrimenkulCL();
        public BvkTebligatHacizBaslikGayrimenkulType()
        {
            aramaID = 0;
            tebligatBaslikGayrimenkul = new BvkTebligatHacizBaslikGayrimenkulCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
