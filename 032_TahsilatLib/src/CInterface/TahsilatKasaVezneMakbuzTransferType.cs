/*
 * Request and reply object for moving vezne receipts into a kasa, identified by KasaId, VezneId,
 * Yili and the operation numbers. The receipt detail ids to move go in MakbuzDetayId, and rows
 * come back in Data.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Tahsilat.Lib.CInterface
{
    public class TahsilatKasaVezneMakbuzTransferType
    {
        public long KasaId = 0;
        public int Yili = 0;
        public long IslemNo = 0;
        public long SonIslemNo = 0;
        public long VezneId = 0;

        /// <summary>
        /// Unlike the other types here, IslemSonuc is a string, starting empty, rather than a bool.
        /// </summary>
        public String IslemSonuc = "";

        public CLib.TahsilatVezneCL Vezne = new CLib.TahsilatVezneCL();
        public CLib.TahsilatKasaTanitimiCL Kasa = new CLib.TahsilatKasaTanitimiCL();
        /// <summary>
        /// Starts as an empty list, so a caller that adds no ids sends an empty list, not null.
        /// </summary>
        public List<long> MakbuzDetayId = new List<long>();
        public CLib.TahsilatKasaVezneMakbuzBaslikCL KasaVezneMakbuzBaslik = new CLib.TahsilatKasaVezneMakbuzBaslikCL();
        public DataSet Data = new DataSet();
        public BelmeRo.Lib.CIstek.ServisIstek ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();

        public TahsilatKasaVezneMakbuzTransferType()
        {
            this.Data = new DataSet();
            this.ServisKontrol = new BelmeRo.Lib.CIstek.ServisIstek();
        }

    }
}
