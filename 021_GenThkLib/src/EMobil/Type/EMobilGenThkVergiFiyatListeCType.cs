/*
 * Response shape that pairs a list of tax item prices with an error object. Both are created in
 * the constructor, so neither starts null and the list starts empty.
 */
using BelmeRo.Lib.EMobil.Lib;
using GenThk.Lib.EMobil.Lib;
using System;
using System.Collections.Generic;

namespace GenThk.Lib.EMobil.Type
    {
    public class EMobilGenThkVergiFiyatListeCType
        {
        public List<ECihazVergiKalemiFiyatlariCL> VergiKalemiFiyatlariListeCLib { get; set; }
        public EMobilHataCL HataCLib { get; set; }

        public EMobilGenThkVergiFiyatListeCType()
            {
            VergiKalemiFiyatlariListeCLib = new List<ECihazVergiKalemiFiyatlariCL>();
            HataCLib = new EMobilHataCL();
            }
        }
    }
