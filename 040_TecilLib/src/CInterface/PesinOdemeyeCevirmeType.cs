/*
 * Holds a TecilBaslikId together with a DataSet for returned data and a ServisIstek for service
 * status. The constructor starts the id at zero and both objects empty, so callers set the id
 * before use.
 */
using BelmeRo.Lib.CIstek ;
using System.Data;

namespace Tecil.Lib.CInterface
{
    public class PesinOdemeyeCevirmeType
    {
        public long TecilBaslikId { get; set; }
        public ServisIstek ServisKontrol { get; set; }
        public DataSet Data { get; set; }
        public PesinOdemeyeCevirmeType()
        {
            TecilBaslikId = 0;
            ServisKontrol = new ServisIstek();
            Data = new DataSet();
        }
    }
}
