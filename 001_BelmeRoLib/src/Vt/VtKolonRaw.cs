/*
 * RAW column descriptor. Tur is fixed to RAW, and only Size is made public, without any range
 * check.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonRaw : VtKolon
 {
  public VtKolonRaw()
  {
   this.Tur = VeriTip.RAW;
  }

  public new Int32 Size
  {
   get
   {
    return base.Size;
   }
   set
   {
    base.Size = value;
   }
  }
 }
}
