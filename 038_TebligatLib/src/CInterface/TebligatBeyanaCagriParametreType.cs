/*
 * Serializable wrapper for a BvkTebligatBeyanaCagriParametreCL with a ServisIstek, a result flag,
 * its text and an aramaYil value. The constructor recreates the two objects and leaves the plain
 * fields at false, empty and zero.
 */
using BelmeRo.Lib.CIstek;
using System;
using Tebligat.Lib.CLib;

namespace Tebligat.Lib.CInterface
{
    [Serializable]
    public class TebligatBeyanaCagriParametreType
    {
        public ServisIstek ServisKontrol = new ServisIstek();
        public BvkTebligatBeyanaCagriParametreCL BeyanaCagriParametre = new BvkTebligatBeyanaCagriParametreCL();
        public bool IslemSonuc = false;
        public string IslemSonucAciklama = "";
        public long aramaYil = 0L;

        public TebligatBeyanaCagriParametreType()
        {
            BeyanaCagriParametre = new BvkTebligatBeyanaCagriParametreCL();
            ServisKontrol = new ServisIstek();
        }
    }
}
