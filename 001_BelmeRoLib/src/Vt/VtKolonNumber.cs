/*
 * NUMBER column descriptor that publishes Precision and Scale unchanged. VtTable builds its id and
 * user-id columns from it with Precision 18.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonNumber : VtKolon
 {
  public VtKolonNumber()
  {
   this.Tur = VeriTip.NUMBER;
  }

  public new Int32 Precision
  {
   get
   {
    return base.Precision;
   }
   set
   {
    base.Precision = value;
   }
  }

  public new Int16 Scale
  {
   get
   {
    return base.Scale;
   }
   set
   {
    base.Scale = value;
   }
  }
 }
}
