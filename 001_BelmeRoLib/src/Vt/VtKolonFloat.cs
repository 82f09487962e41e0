/*
 * FLOAT column descriptor whose public Precision is capped at 126 on both set and get. For
 * example, setting 200 stores 126, while 50 is kept as 50.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonFloat : VtKolon
 {
  public VtKolonFloat()
  {
   this.Tur = VeriTip.FLOAT;
  }

  public new Int32 Precision
  {
   get
   {
    return base.Precision >= 126 ? 126 : base.Precision;
   }
   set
   {
    base.Precision = value >= 126 ? 126 : value;
   }
  }
 }
}
