/*
 * Pairs a BvkGenelParametreCL with a ServisIstek as one service message. The constructor replaces
 * both initializer objects with new ones.
 */
using BelmeRo.Lib.CIstek;
using BireyKurum.Lib.CLib;

namespace BireyKurum.Lib.CInterface
{
    public class BvkGenelParametreType
    {
        public BvkGenelParametreCL GenelParametre = new BvkGenelParametreCL();
        public ServisIstek ServisKontrol = new ServisIstek();

        public BvkGenelParametreType()
        {
            this.GenelParametre = new BvkGenelParametreCL();
            this.ServisKontrol = new ServisIstek();
        }
    }
}
