/*
 * Holds a BeyanTipi code with VergiKalemi id, code and reading text, plus LogIslemNo. It also
 * carries one SbtBeyanTipiVergiKalemiCL, a list of them, one SbtVergiKalemiCL and a ServisIstek.
 */
using System.Collections.Generic;
using BelmeRo.Lib.CIstek;
using Kent;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SabitTanitimlar.Lib.CLib;
using SabitTanitimlar.Lib.CInterface;

namespace SabitTanitimlar.Lib.CInterface {
  public class SbtBeyanTipiVergiKalemiType {

    #region Property
    public int BeyanTipi = 0;
    public long VergiKalemiKodu = 0;
    public long VergiKalemiId = 0;
    public string VergiKalemiOkumaSekli = "";
    /// <summary>
    /// Initialized to an empty string, but the constructor overwrites it with "0", so a new
    /// instance reports "0".
    /// </summary>
    public string LogIslemNo = "";

    public SbtBeyanTipiVergiKalemiCL BeyanTipiVergiKalemi = new SbtBeyanTipiVergiKalemiCL();
    public List<SbtBeyanTipiVergiKalemiCL> Liste = new List<SbtBeyanTipiVergiKalemiCL>();
    public SbtVergiKalemiCL VergiKalemi = new SbtVergiKalemiCL();
    #endregion

    #region Servis Baglantisi
    public ServisIstek ServisKontrol = new ServisIstek();
    #endregion

    /// <summary>
    /// Repeats every initializer, so LogIslemNo is the only field whose value after construction
    /// differs from its initializer.
    /// </summary>
    public SbtBeyanTipiVergiKalemiType() {
      BeyanTipi = 0;
      VergiKalemiKodu = 0;
      VergiKalemiId = 0;
      VergiKalemiOkumaSekli = "";
      LogIslemNo = "0";
      BeyanTipiVergiKalemi = new SbtBeyanTipiVergiKalemiCL();
      Liste = new List<SbtBeyanTipiVergiKalemiCL>();
      VergiKalemi = new SbtVergiKalemiCL();
      ServisKontrol = new ServisIstek();
    }

  }
}
