/*
 * Pairs a KvkkBilgisi byte array, null until set, with an EMobilHataCL created in the constructor.
 */
using System;

namespace EMobil.Lib.Type
{
    public class EMobilKvkkMetniCType
    {
        public BelmeRo.Lib.EMobil.Lib.EMobilHataCL HataCLib { get; set; }
        public Byte[] KvkkBilgisi;

        public EMobilKvkkMetniCType()
        {
            HataCLib = new BelmeRo.Lib.EMobil.Lib.EMobilHataCL();
        }
    }
}
