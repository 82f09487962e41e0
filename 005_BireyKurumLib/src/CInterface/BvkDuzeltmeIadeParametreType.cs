/*
 * Wraps one BvkDuzeltmeIadeParametreCL together with a ServisIstek so they travel as one service
 * message. The constructor gives each instance fresh copies of both.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;


namespace BireyKurum.Lib.CInterface
{
    public class BvkDuzeltmeIadeParametreType
    {
        public BvkDuzeltmeIadeParametreCL DuzeltmeIadeParametre = new BvkDuzeltmeIadeParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkDuzeltmeIadeParametreType()
        {
            this.DuzeltmeIadeParametre = new BvkDuzeltmeIadeParametreCL();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
