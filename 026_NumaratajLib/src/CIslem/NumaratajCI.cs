/*
 * Fills in the missing parts of a NumBagimsizBolumCL object graph so callers can read nested
 * members without null checks. Its one method walks the chain from the bagimsiz bolum through
 * bina, csbm, mahalle, koy, bucak and ilce to il, then checks the Sbt records on the bina and on
 * the bagimsiz bolum itself. Wherever it finds null, it creates an empty instance. Objects that
 * are already present are kept unchanged.
 */
#region Kütüphaneler
using System.Data.Common;

using Kent.Common;

using BelmeRo.Lib.Vt;
using Numarataj.Lib.CLib;
using SabitTanitimlar.Lib.CLib;
#endregion

namespace Numarataj.Lib.CIslem
{
    public class NumaratajCI
    {
        /// <summary>
        /// Changes the argument in place and returns it, or returns a new instance when the
        /// argument is null. Each check relies on the one before it, because a parent is certain to
        /// be non-null only after its own step; reordering the checks could throw
        /// NullReferenceException. Example: an input with BinaBilgi set but CsbmBilgi null keeps
        /// its BinaBilgi and gets a new NumCsbmCL, and every deeper level still null after that is
        /// created as well.
        /// </summary>
        public NumBagimsizBolumCL BagimsizBolumClassDuzenleme(NumBagimsizBolumCL pBagimsizBolumBilgi)
        {
            if (pBagimsizBolumBilgi == null)
            {
                pBagimsizBolumBilgi = new NumBagimsizBolumCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi = new NumBinaCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi = new NumCsbmCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi = new NumMahalleCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi = new NumKoyCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi = new NumBucakCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi = new NumIlceCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.CsbmBilgi.MahalleBilgi.KoyBilgi.BucakBilgi.IlceBilgi.IlBilgi = new NumIlCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.InsaatSinifiBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.InsaatSinifiBilgi = new SbtInsaatSinifiCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.InsaatSinifiBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.InsaatSinifiBilgi = new SbtInsaatSinifiCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.InsaatTuruBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.InsaatTuruBilgi = new SbtInsaatTuruCL();
            }
            if (pBagimsizBolumBilgi.BinaBilgi.KullanimTuruBilgi == null)
            {
                pBagimsizBolumBilgi.BinaBilgi.KullanimTuruBilgi = new SbtKullanimTuruCL();
            }
            if (pBagimsizBolumBilgi.InsaatSinifiBilgi == null)
            {
                pBagimsizBolumBilgi.InsaatSinifiBilgi = new SbtInsaatSinifiCL();
            }
            if (pBagimsizBolumBilgi.InsaatTuruBilgi == null)
            {
                pBagimsizBolumBilgi.InsaatTuruBilgi = new SbtInsaatTuruCL();
            }
            if (pBagimsizBolumBilgi.KullanimTuruBilgi == null)
            {
                pBagimsizBolumBilgi.KullanimTuruBilgi = new SbtKullanimTuruCL();
            }
            return pBagimsizBolumBilgi;
        }
    }
}
