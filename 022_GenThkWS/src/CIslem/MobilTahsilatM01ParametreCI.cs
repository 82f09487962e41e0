/*
 * Loads and saves the single mobile collection parameter row, ID 1 of MOBILTAHSILATM01PARAMETRE.
 * Oku fills a MobilTahsilatM01ParametreCL from that row, then adds province and district names
 * read through NUMGENELPARAMETRE. Kayit follows the pattern of GenThkGenelParametreCI.Kayit. It
 * asks Oku whether the row exists, copies the editable fields into a fresh object with Id 1,
 * stamps the audit fields from the ServisIstek and runs the object's INSERT or UPDATE text.
 */
using BelmeRo.Lib.CIstek;
using BelmeRo.WS.Vt;
using GenThk.Lib.CLib;
using Kent.Common;
using System.Data;

namespace GenThk.WS.CIslem
{
    public class MobilTahsilatM01ParametreCI
    {
        public MobilTahsilatM01ParametreCL Oku()
        {
            MobilTahsilatM01ParametreCL mobilTahsilatM01Parametre = new MobilTahsilatM01ParametreCL();

            string SQL = "Select * FROM MOBILTAHSILATM01PARAMETRE WHERE ID = 1";

            DataTable dt = null;
            dt = VtIslem.ExecuteReader(SQL);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // KayitVarmi reflects only this first query; the province and district lookup
                    // below does not change it.
                    mobilTahsilatM01Parametre.KayitVarmi = true;

                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.Id = ObjeDonustur.KentDbLong(dt.Rows[i]["ID"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.DorlezaMobilYolu = ObjeDonustur.KentDbString(dt.Rows[i]["DORLEZAMOBILYOLU"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.MobilCihazProgramYolu = ObjeDonustur.KentDbString(dt.Rows[i]["MOBILCIHAZPROGRAMYOLU"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.MobilCihazDbAdi= ObjeDonustur.KentDbString(dt.Rows[i]["MOBILCIHAZDBADI"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.MakbuzFormNo = ObjeDonustur.KentDbInt(dt.Rows[i]["MAKBUZFORMNO"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.LogIslemNo = ObjeDonustur.KentDbString(dt.Rows[i]["LOGISLEMNO"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.IlkKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["ILKKAYITKULLANICIID"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.SonKayitKullaniciId = ObjeDonustur.KentDbLong(dt.Rows[i]["SONKAYITKULLANICIID"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.IlkKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["ILKKAYITTARIHI"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.SonKayitTarihi = ObjeDonustur.KentDbDate(dt.Rows[i]["SONKAYITTARIHI"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.LinkId = ObjeDonustur.KentDbLong(dt.Rows[i]["LINKID"]));
                }
            }

            // The names come from a second query. Row 1 of NUMGENELPARAMETRE is left-joined to
            // NUMIL and NUMILCE, so the row still comes back when either id has no match, with
            // that name null.
            SQL = @"SELECT IL.ADI ILADI,ILCE.ADI ILCEADI 
                        FROM NUMGENELPARAMETRE NGP
                        LEFT JOIN NUMIL IL ON NGP.NUMILID=IL.ID
                        LEFT JOIN NUMILCE ILCE ON ILCE.ID=NGP.NUMILCEID 
                        WHERE NGP.ID = 1";

            dt = null;
            dt = VtIslem.ExecuteReader(SQL);

            // If NUMGENELPARAMETRE has no ID 1 row, IlAdi and IlceAdi are not assigned. The
            // parameter fields read above are kept either way.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.IlAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ILADI"]));
                    mobilTahsilatM01Parametre.SetDegisenler(mobilTahsilatM01Parametre.IlceAdi = ObjeDonustur.KentDbString(dt.Rows[i]["ILCEADI"]));
                }
            }
            return mobilTahsilatM01Parametre;
        }

        public MobilTahsilatM01ParametreCL Kayit(MobilTahsilatM01ParametreCL paramGenelParametre,ServisIstek paramIstek)
        {
            string _islemYoluSql = "";

            MobilTahsilatM01ParametreCL _result = new MobilTahsilatM01ParametreCL();

            // Oku is used only to decide between insert and update. It also runs the province and
            // district query, whose result is dropped here.
            _result = Oku();
            bool _kayitVar = _result.KayitVarmi;

            _result = paramGenelParametre;


            _result = new MobilTahsilatM01ParametreCL();

            // Id is forced to 1 so the row written is always the one Oku reads, whatever Id the
            // caller sent.
            _result.SetDegisenler(_result.Id = 1);
            _result.SetDegisenler(_result.DorlezaMobilYolu = paramGenelParametre.DorlezaMobilYolu);
            _result.SetDegisenler(_result.MobilCihazProgramYolu = paramGenelParametre.MobilCihazProgramYolu);
            _result.SetDegisenler(_result.MakbuzFormNo = paramGenelParametre.MakbuzFormNo);
            _result.SetDegisenler(_result.MobilCihazDbAdi = paramGenelParametre.MobilCihazDbAdi);
            _result.SetDegisenler(_result.LogIslemNo = paramGenelParametre.LogIslemNo);

            //default alanlar

            _result.SetDegisenler(_result.LinkId = paramIstek.LinkNo);
            _result.SetDegisenler(_result.SonKayitKullaniciId = paramIstek.KullaniciId);
            _result.SetDegisenler(_result.SonKayitTarihi = ObjeDonustur.KentDate(paramIstek.SistemTarih));

            _result.KayitEdildimi = false;

            // The first-save user and time are assigned only when no row existed; the last-save
            // pair above is stamped on every save.
            if (_kayitVar == false)
            {
                _result.SetDegisenler(_result.IlkKayitKullaniciId = paramIstek.KullaniciId);
                _result.SetDegisenler(_result.IlkKayitTarihi = paramIstek.SistemTarih);

                _islemYoluSql = _result.GetInsert();
                VtIslem.ExecuteNonQuery(_islemYoluSql);
            }

            if (_kayitVar == true)
            {
                _islemYoluSql = _result.GetUpdate();

                VtIslem.ExecuteNonQuery(_islemYoluSql);
            }

            // The returned object carries no province or district names.
            _result.KayitEdildimi = true;
            return _result;

        }
    }
}
