/*
 * Holds a ServisIstek, an aramaID value, a DataSet and one BvkTebligatHacizBaslikAracCL record.
 * The constructor sets aramaID to zero and recreates the record and the ServisIstek, while the
 * DataSet keeps its initializer instance.
 */
using System.Data;
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    public class BvkTebligatHacizBaslikAracType
    {
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        public long aramaID = 0;
        public DataSet dsTebligatBaslikAracListesi = new DataSet();
        public BvkTebligatHacizBaslikAracCL tebligatBaslikArac = new BvkTebligatHacizBaslikAracCL();
        public BvkTebligatHacizBaslikAracType()
        {
            aramaID = 0;
            tebligatBaslikArac = new BvkTebligatHacizBaslikAracCL();
            ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }
    }
}
