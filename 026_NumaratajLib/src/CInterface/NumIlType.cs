/*
 * Serializable request and reply object for il lookups, with a kps code and name, a result flag
 * and message, a NumIlCL record and two DataSets.
 */
using System;
using System.Data;
using System.Data.Common;

using Kent.Common;

using BelmeRo.Lib.Vt;
using BelmeRo.Lib.CIstek;

using Numarataj.Lib.CLib;

namespace Numarataj.Lib.CInterface
{
    [Serializable]
    public class NumIlType
    {
        public long aramaKpsKodu = 0;
        public String aramaAdi = "";
        public bool IslemSonuc = false;
        public String IslemSonucAciklama = "";
        public NumIlCL İlBilgi = new NumIlCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public DataSet dsIl = new DataSet();
        public DataSet Data = new DataSet();
        public NumIlType()
        {
            aramaKpsKodu = 0;
            aramaAdi = "";
            dsIl = new DataSet();
            İlBilgi = new NumIlCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
