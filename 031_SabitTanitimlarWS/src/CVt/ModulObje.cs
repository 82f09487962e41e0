/*
 * Builds a fixed, in-memory description of one module as a flat list of named entries that link
 * into a tree through Id and ParentId. The only working code is the ModObjeCL constructor. It sets
 * the module's version text, ModulId and SiraNo, then fills Nesneler with one collection
 * initializer, with no input, branching or shared state. The tree has a root entry whose Id equals
 * ModulId, with group entries below it, form and report entries below the groups, and button
 * entries below many of the forms. In the shown list, every ParentId other than the root's 0 names
 * an Id that also appears in the list, and each entry comes after its parent.
 */
using System;
using System.Collections.Generic;

namespace SabitTanitimlar.WS.CVt
{
    /// <summary>
    /// Serves only as an enclosing type. It has no members of its own besides the nested ModObjeCL,
    /// so callers reach the data as ModulObje.ModObjeCL, and creating that nested type needs no
    /// instance of ModulObje.
    /// </summary>
    public class ModulObje
    {
        /// <summary>
        /// Serializable, from the System namespace imported above, marks this nested type for
        /// runtime serialization. The attribute is not inherited, so a further subclass would need
        /// its own. Versiyon, ModulId, SiraNo and Nesneler are not declared here and are inherited
        /// from the base type. ModObjeCL itself adds no fields, only the constructor that fills
        /// those members.
        /// </summary>
        [Serializable]
        public class ModObjeCL : BelmeRo.Lib.DorlezaNesne.DorlezaNesneleri
        {
            /// <summary>
            /// The base constructor runs first, and these assignments then run in the order
            /// written. Nesneler is therefore replaced by a new list, and anything the base type
            /// placed in these members before this point is overwritten. Every new ModObjeCL
            /// allocates its own list and its own entry objects, so changing one instance's
            /// Nesneler, or an entry inside it, leaves other instances untouched. The (NesneTur)n
            /// and (FormTipi)n casts turn plain integers into enum values, and C# accepts such a
            /// cast whether or not n is a named member of the enum.
            /// </summary>
            public ModObjeCL()
            {
                // Versiyon is a plain string here. Nothing in this class parses or compares it,
                // and none of the entries below refer to it.
                this.Versiyon = "1.2";
                // ModulId is tied to the list below. The root entry has Id 101, and the group
                // entries Genel, OrganizasyonYonetim, VergiTanitimlari, Sabitler, Tarifeler,
                // Raporlar and Servis all have ParentId 101. Changing ModulId alone would leave
                // the root's Id and these ParentIds out of step with it. Every Id in the list also
                // begins with the digits 101.
                this.ModulId = 101;
                // SiraNo holds the same number as ModulId, but it is a separate member. Nothing
                // here derives one from the other, so each must be changed on its own.
                this.SiraNo = 101;
                // Entries form a tree through ParentId. For example, btnSil 1011319835517 has
                // ParentId 1011313452855 (FrmBolge), whose parent is 1011313452393 (Genel), whose
                // parent is 101, the root, whose ParentId is 0. Names repeat, so Ad cannot pick
                // out a node: Genel also appears as 1011313453975 under Raporlar, and btnKayit
                // appears under many forms. TurId 1 appears only on the root, 2 on groups, 3 on
                // form and report entries, and 4 or 5 on buttons. TurDetayKod is set only on TurId
                // 3 entries. Ids above 2147483647 mean that Id and ParentId need a type wider than
                // int.
                this.Nesneler = new List<BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL>
                {
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 101, ParentId = 0, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)1, Ad = "SabitTanitimlar", Aciklama = "Sabit Tanıtımlar" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452393, ParentId = 101, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Genel", Aciklama = "Genel" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452855, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "FrmBolge",  Aciklama = "Bölge Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835513, ParentId = 1011313452855, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835517, ParentId = 1011313452855, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011331952252, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmFiyatGrubu", Aciklama = "Bölge Fiyat Grubu Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011331952270, ParentId = 1011331952252, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011331952278, ParentId = 1011331952252, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452676, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmSicilGrup", Aciklama = "Sicil Grup Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319755403, ParentId = 1011313452676, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319755408, ParentId = 1011313452676, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011426533205, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmButceKodu", Aciklama = "Bütçe Kodları", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011426533216, ParentId = 1011426533205, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011426533220, ParentId = 1011426533205, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452453, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmUnvan", Aciklama = "Ünvan Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011314953793, ParentId = 1011313452453, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011314953807, ParentId = 1011313452453, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452492, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmGorev", Aciklama = "Görev Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319039946, ParentId = 1011313452492, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319039957, ParentId = 1011313452492, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452537, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmGorevYeri", Aciklama = "Görev Yeri Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319251799, ParentId = 1011313452537, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319251809, ParentId = 1011313452537, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452574, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmGorevSinifi", Aciklama = "Görev Sınıfı Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319256555, ParentId = 1011313452574, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319256562, ParentId = 1011313452574, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452333, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmKullanimAmaci", Aciklama = "Kullanim Amacı Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319423322, ParentId = 1011313452333, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319432422, ParentId = 1011313452333, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452633, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmFaaliyetTuru", Aciklama = "Faaliyet Türü Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319452522, ParentId = 1011313452633, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319452532, ParentId = 1011313452633, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011335762999, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmGrupDereceKademe", Aciklama = "Grup Derece Kademe Tanıtımları", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011335763012, ParentId = 1011335762999, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011335763017, ParentId = 1011335762999, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452653, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmMeslek", Aciklama = "Meslek Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319656853, ParentId = 1011313452653, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319656862, ParentId = 1011313452653, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452702, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmSikayetTuru", Aciklama = "Şikayet Türü Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319758562, ParentId = 1011313452702, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319758569, ParentId = 1011313452702, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452718, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmUyruk", Aciklama = "Uyruk Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319763761, ParentId = 1011313452718, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319763768, ParentId = 1011313452718, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452746, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmCezaMaddesi", Aciklama = "Ceza Maddesi Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835372, ParentId = 1011313452746, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835382, ParentId = 1011313452746, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452763, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmKabahatMaddesi", Aciklama = "Kabahatler Maddesi Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835409, ParentId = 1011313452763, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835415, ParentId = 1011313452763, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452534, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTapuRayicGidecegiYer", Aciklama = "Tapu Rayic Gidecegi Yer Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319453532, ParentId = 1011313452534, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319343421, ParentId = 1011313452534, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452787, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmAracMarka", Aciklama = "Araç Marka Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835438, ParentId = 1011313452787, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835443, ParentId = 1011313452787, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452809, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmMeslekOda", Aciklama = "Meslek Oda Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835463, ParentId = 1011313452809, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835468, ParentId = 1011313452809, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452832, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmResmiTatil", Aciklama = "Resmi Tatil Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835488, ParentId = 1011313452832, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835493, ParentId = 1011313452832, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313452875, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmBanka", Aciklama = "Banka Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835536, ParentId = 1011313452875, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011319835541, ParentId = 1011313452875, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011412957044, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmMuafiyet", Aciklama = "Muafiyet Tanıtımları", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011412957057, ParentId = 1011412957044, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011412957065, ParentId = 1011412957044, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1012231240833, ParentId = 1011313452393, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmSbtEczane", Aciklama = "Eczane Tanıtımları", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1012231240844, ParentId = 1012231240833, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1012231240852, ParentId = 1012231240833, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417633836, ParentId = 101, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "OrganizasyonYonetim", Aciklama ="Organizasyon Yönetim" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417633849, ParentId = 1011417633836, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "FrmBirim",  Aciklama = "Birim Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417633861, ParentId = 1011417633849, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417633866, ParentId = 1011417633849, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011633683021, ParentId = 1011417633836, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmSbtYonSema", Aciklama = "Yönetim Şema Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011633683055, ParentId = 1011633683021, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011633684440, ParentId = 1011633683021, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011634250192, ParentId = 1011417633836, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmYonSemaPersonel", Aciklama = "Şema Personel Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011634250203, ParentId = 1011634250192, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011634250207, ParentId = 1011634250192, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453206, ParentId = 101, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "VergiTanitimlari", Aciklama = "Vergi Tanıtımları" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011464415478, ParentId = 1011313453206, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmVergiGrubu", Aciklama = "Vergi Grubu", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011464415163, ParentId = 1011464415478, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011464415327, ParentId = 1011464415478, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453266, ParentId = 1011313453206, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmVergiKalemi", Aciklama = "Vergi Kalemi Tanıtımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)33 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011320461411, ParentId = 1011313453266, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011320764178, ParentId = 1011313453266, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnKayitIleri", Aciklama = "Kayıt İleri butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011320461422, ParentId = 1011313453266, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011510337060, ParentId = 1011313453266, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnDuzenle", Aciklama = "Düzenleme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453294, ParentId = 1011313453206, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmBeyanTipiVergiKalemi", Aciklama = "Beyan Tipi-Vergi Kalemi Seçimi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011320658227, ParentId = 1011313453294, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011320658238, ParentId = 1011313453294, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454534, ParentId = 1011313453206, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmEkTahakkukVergiKalemi", Aciklama = "Ek Tahakkuk-Vergi Kalemi Seçimi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011320655355, ParentId = 1011313454534, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011320654643, ParentId = 1011313454534, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011733361279, ParentId = 1011313453206, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmKulaniciVergiKalemleri", Aciklama = "Kulanıcı Vergi Kalemi Tanımı", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011733361292, ParentId = 1011733361279, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011733361301, ParentId = 1011733361279, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453323, ParentId = 101, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Sabitler", Aciklama = "Sabitler" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453385, ParentId = 1011313453323, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmInsaatTuru", Aciklama = "İnşaat Türü Sabitleri",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453401, ParentId = 1011313453323, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmInsaatSinifi", Aciklama = "İnşaat Sınıfı Sabitleri", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453426, ParentId = 1011313453323, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmKullanimTuru", Aciklama = "Kullanım Türü Sabitleri",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453448, ParentId = 1011313453323, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmAsinmaPayi", Aciklama = "Aşınma Payı Cetveli Sabitleri",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453469, ParentId = 1011313453323, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmAraziTipi", Aciklama = "Arazi Tipi Sabitleri", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453489, ParentId = 1011313453323, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmYapiSinifi", Aciklama = "Yapı Sınıfı Sabitleri", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453508, ParentId = 1011313453323, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmYapiGrubu", Aciklama = "Yapı Grubu Sabitleri", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453559, ParentId = 101, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Tarifeler", Aciklama = "Tarifeler" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453794, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfYillikOranlar", Aciklama = "Yıllık Oran Girişleri", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011321834688, ParentId = 1011313453794, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453586, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfInsMaliyetBedeli", Aciklama = "İnşaat Maliyet Bedelleri Girişi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011321266753, ParentId = 1011313453586, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453684, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfYapiSinifiGrubuFiyatlari", Aciklama = "Yapı Sınıfı Grubu Fiyatları Girişi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011321266961, ParentId = 1011313453684, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011418160933, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfCsbmFiyatlari", Aciklama = "Mahalle-Csbm Fiyatları", TurDetayKod = (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011418160945, ParentId = 1011418160933, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417855759, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfAraziFiyatlari", Aciklama = "Arazi Fiyatları",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417855771, ParentId = 1011417855759, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313435642, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmArsaAraziFiyatArtis", Aciklama = "Yıllık Arsa Arazi Fiyat Artışı",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011324354363, ParentId = 1011313435642, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011332778418, ParentId = 1011313435642, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011423434342, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmSokakFiyatKopyalama", Aciklama = "Sokak Fiyat Kopyalama",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011423434343, ParentId = 1011423434342, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453707, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfGecikmeOranlari", Aciklama = "Gecikme Oranları Girişi",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011321342593, ParentId = 1011313453707, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011332062256, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfVergiKalemiFiyatlari", Aciklama = "Vergi Kalemi Fiyatlari", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011332062271, ParentId = 1011332062256, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011332062279, ParentId = 1011332062256, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453737, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfVergiKalemiOdemePlani", Aciklama = "Vergi Kalemi Ödeme Planı",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011321731433, ParentId = 1011313453737, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011321731441, ParentId = 1011313453737, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)4, Ad = "btnSil", Aciklama = "Silme butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011335752708, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmTrfGrupDereceFiyatlari", Aciklama = "Çtv Yıllık Grup/Derece Fiyatları", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011335752719, ParentId = 1011335752708, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu"},
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417853759, ParentId = 1011313453559, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FUsulsuzlukFiyatlari", Aciklama = "Usulsuzluk Fiyatlari",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)3 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011417854771, ParentId = 1011417853759, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453974, ParentId = 101, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Raporlar", Aciklama = "Raporlar" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453975, ParentId = 1011313453974, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2,Ad = "Genel",  Aciklama = "Genel" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453976, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapUnvan",  Aciklama = "Unvan Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453977, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapGorev",  Aciklama = "Görev Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453978, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapGorevYeri",  Aciklama = "Görev Yeri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453990, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapGorevSinif",  Aciklama = "Görev Sınıf Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453979, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapFaaliyetTuru",  Aciklama = "Faaliyet Türü Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453980, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapMeslek",  Aciklama = "Meslek Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453981, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapSicilGrup",  Aciklama = "Sicil Grup Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453982, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapUyruk",  Aciklama = "Uyruk Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453983, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapCezaMaddesi",  Aciklama = "Ceza Maddesi Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453984, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapKabahatlerMaddesi",  Aciklama = "Kabahatler Maddesi Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453985, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapAracMarka",  Aciklama = "Araç Marka Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453986, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapMeslekOda",  Aciklama = "Meslek Oda Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453987, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapResmiTatil",  Aciklama = "Resmi Tatil Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453988, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapBolge",  Aciklama = "Bolge Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453989, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapBanka",  Aciklama = "Banka Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453991, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapSikayetTuru",  Aciklama = "Şikayet Türü Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453992, ParentId = 1011313453975, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapFiyatGrubu",  Aciklama = "Fiyat Grubu Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454000, ParentId = 1011313453974, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Vergi Tanıtımları", Aciklama = "Vergi Tanıtımları" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454010, ParentId = 1011313454000, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "RapVergiKalemi",  Aciklama = "Vergi Kalemi Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454020, ParentId = 1011313454000, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapBeyanTipiVergiKalemi", Aciklama = "Beyan Tipi-Vergi Kalemi Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454100, ParentId = 1011313453974, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Sabitler", Aciklama = "Sabitler" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454110, ParentId = 1011313454100, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapInsaatTuru", Aciklama = "İnşaat Türü Sabitleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454120, ParentId = 1011313454100, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapInsaatSinifi", Aciklama = "İnşaat Sınıfı Sabitleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454130, ParentId = 1011313454100, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapKullanimTuru", Aciklama = "Kullanım Türü Sabitleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454140, ParentId = 1011313454100, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapAsinmaPayiCetveli", Aciklama = "Aşınma Payı Cetveli Sabitleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454150, ParentId = 1011313454100, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapAraziTipi", Aciklama = "Arazi Tipi Sabitleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454160, ParentId = 1011313454100, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapYapiSinifi", Aciklama = "Yapı Sınıfı Sabitleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454170, ParentId = 1011313454100, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapYapiGrubu", Aciklama = "Yapı Grubu Sabitleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454200, ParentId = 1011313453974, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Tarifeler", Aciklama = "Tarifeler" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454210, ParentId = 1011313454200, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapInsaatMaliyetBedelleri", Aciklama = "İnşaat Maliyet Bedelleri Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454220, ParentId = 1011313454200, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapYapiSinifiGrubu", Aciklama = "Yapı Sınıfı Grubu Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454230, ParentId = 1011313454200, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapGecikmeOranlari", Aciklama = "Gecikme Oranları Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454260, ParentId = 1011313454200, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapVergiKalemiFiyatlari", Aciklama = "Vergi Kalemi Fiyatları Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454240, ParentId = 1011313454200, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapVergiKalemiOdemePlani", Aciklama = "Vergi Kalemi Ödeme Planı Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313454250, ParentId = 1011313454200, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "RapYillikOran", Aciklama = "Yıllık Oran Listesi", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)5 },

                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453824, ParentId = 101, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)2, Ad = "Servis", Aciklama = "Servis" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453847, ParentId = 1011313453824, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3, Ad = "FrmGenelParametre", Aciklama = "Genel Parametre", TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)65 },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011325336389, ParentId = 1011313453847, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)5, Ad = "btnKayit", Aciklama = "Kayıt butonu" },
                    new BelmeRo.Lib.DorlezaNesne.DorlezaNesneCL() { Id = 1011313453868, ParentId = 1011313453824, TurId = (BelmeRo.Lib.DorlezaNesne.NesneTur)3,Ad = "FrmVtDuzenle",  Aciklama = "Veritabanı Güncelleme",TurDetayKod =  (BelmeRo.Lib.DorlezaNesne.FormTipi)17 },
                };
            }
        }
    }
}
