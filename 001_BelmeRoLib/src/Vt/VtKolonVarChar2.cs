/*
 * VARCHAR2 column descriptor that publishes Size and ByteChar unchecked. VtTable builds its
 * LOGISLEMNO column from it with Size 60, leaving ByteChar null.
 */
using System;
using System.Data.SqlClient;
using Kent.Common;
using System.Data.OleDb;

namespace BelmeRo.Lib.Vt
{
 public sealed class VtKolonVarChar2 : VtKolon
 {
  public VtKolonVarChar2()
  {
   this.Tur = VeriTip.VARCHAR2;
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

  public new StringTip? ByteChar
  {
   get
   {
    return base.ByteChar;
   }
   set
   {
    base.ByteChar = value;
   }
  }
 }
}
