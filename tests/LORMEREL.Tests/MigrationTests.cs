/*
 * Migration and rollback of the SIM, phone-memory and VCF contacts, from the program's start, with
 * the GSM phone and web API stand-ins.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LORMEREL.Tests
{
    public class MigrationTests
    {
        const string Repertoires = @"{""SM"": {""1"": [""07123456"", 129, ""Awa""], ""2"": [""+22520212345"", 145, ""Bureau""], ""3"": [""+33612345678"", 145, ""Jean""], ""4"": [""0505123456"", 129, ""Moussa""]},
                                      ""ME"": {""1"": [""0101234567"", 129, ""Koffi""], ""2"": [""01234567"", 129, ""Ali""]}}";

        /// <summary>
        /// Signs in, connects the phone, opens the node, ticks every eligible contact shown and
        /// updates; returns the grid as shown and the phone's phonebook after the update.
        /// </summary>
        static JObject MettreAJourTelephone(string pTag, string pStockage, params string[] pGrille)
        {
            using (var telephone = StandIn.Telephone(Repertoires))
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                programme.Ouvrir("UC_ConnexionMobile");
                Programme.Attendre(() => programme.Controle<ComboBox>("cmb_port") != null, "l'écran de connexion");
                programme.Sur(() => Programme.Trouver<ComboBox>("cmb_port").SelectedItem = StandIn.Port);
                programme.Cliquer("btn_connexion");
                Programme.Attendre(() => programme.Controle<Label>("lbl_statut").Text.EndsWith(StandIn.Port), "la connexion");
                programme.Ouvrir(pTag);

                Assert.Equal(pGrille, programme.Grille().ConvertAll(l => string.Join(" ", l)));
                programme.CocherTout();
                programme.Cliquer("btn_migration");
                Assert.Equal("Fin du traitement de mise à jour" + Environment.NewLine + pGrille.Length + " contact(s) traité(s) / " + pGrille.Length, programme.Message());
                return (JObject)JObject.Parse(telephone.Contenu)[pStockage];
            }
        }

        [Fact]
        public void Migration_SIM_ecrit_les_numeros_a_10_chiffres_apres_les_contacts()
        {
            var sim = MettreAJourTelephone("MIGRATION_SIM", "SM", "Awa 07123456 0707123456", "Bureau +22520212345 +2252720212345");
            Assert.Equal(@"[""0707123456"",129,""Awa""]", sim["5"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"[""+2252720212345"",145,""Bureau""]", sim["6"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal("07123456", (string)sim["1"][0]);
        }

        [Fact]
        public void Annulation_SIM_ecrit_les_numeros_a_8_chiffres()
        {
            var sim = MettreAJourTelephone("ROLLBACK_SIM", "SM", "Moussa 0505123456 05123456");
            Assert.Equal(@"[""05123456"",129,""Moussa""]", sim["5"].ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void Migration_memoire_du_telephone()
        {
            var memoire = MettreAJourTelephone("MIGRATION_ME", "ME", "Ali 01234567 0101234567");
            Assert.Equal(@"[""0101234567"",129,""Ali""]", memoire["3"].ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void Annulation_memoire_du_telephone()
        {
            var memoire = MettreAJourTelephone("ROLLBACK_ME", "ME", "Koffi 0101234567 01234567");
            Assert.Equal(@"[""01234567"",129,""Koffi""]", memoire["3"].ToString(Newtonsoft.Json.Formatting.None));
        }

        /// <summary>
        /// Signs in, opens the node, picks the file, ticks every contact shown and updates; returns
        /// the file saved on the desktop and what the API received.
        /// </summary>
        static string[] MettreAJourVCF(string pTag, string pSortie, string pVcf, params string[] pGrille)
        {
            var fichier = Path.GetTempFileName() + ".vcf";
            File.WriteAllText(fichier, pVcf);
            var sortie = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), pSortie);
            File.Delete(sortie);
            using (var api = StandIn.Api())
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                programme.Ouvrir(pTag);
                programme.ChoisirFichier(fichier);

                Assert.Equal(pGrille, programme.Grille().ConvertAll(l => string.Join(" ", l)));
                programme.CocherTout();
                programme.Cliquer("btn_migration");
                Assert.Equal("Fin du traitement de mise à jour" + Environment.NewLine + pGrille.Length + " contact(s) traité(s) / " + pGrille.Length, programme.Message());
                return new[] { File.ReadAllText(sortie), api.Contenu };
            }
        }

        [Fact]
        public void Migration_VCF_enregistre_contacts_10_et_signale_les_contacts_traites()
        {
            var resultat = MettreAJourVCF("MIGRATION_VCF", "contacts-10.vcf",
                "BEGIN:VCARD\nVERSION:2.1\nN:Kone;Awa\nFN:Awa Kone\nTEL;CELL:07 12 34 56\nTEL;HOME:+33 6 12 34 56 78\nEND:VCARD\n" +
                "BEGIN:VCARD\nVERSION:2.1\nFN:Bureau\nTEL;WORK:+225 20-21-23-45\nEND:VCARD\n",
                "Awa Kone 07 12 34 56 0707123456", "Bureau +225 20212345 +2252720212345");

            Assert.Equal("BEGIN:VCARD\nVERSION:2.1\nN:Kone;Awa\nFN:Awa Kone\nTEL;CELL:0707123456\nTEL;HOME:+33 6 12 34 56 78\nEND:VCARD\n" +
                "BEGIN:VCARD\nVERSION:2.1\nFN:Bureau\nTEL;WORK:+2252720212345\nEND:VCARD\n", resultat[0]);
            var migration = JObject.Parse(resultat[1]);
            Assert.Equal("LORMEREL_MIGRATION", (string)migration["nature_migration"]);
            Assert.Equal("lormerel", (string)migration["login_agent"]);
            Assert.Equal(new[] { "0707123456", "+2252720212345" }, migration["InfoContactMigrations"].Select(i => (string)i["contact_cible"]));
            Assert.Equal(new[] { "ORANGE_TEL CODE_NUM_MOBILE VCF", "ORANGE_TEL CODE_NUM_FIXE VCF" }, migration["InfoContactMigrations"].Select(i => i["code_telecom"] + " " + i["code_type_forfait"] + " " + i["type_stockage"]));
        }

        [Fact]
        public void Annulation_VCF_enregistre_contacts_08()
        {
            var resultat = MettreAJourVCF("ROLLBACK_VCF", "contacts-08.vcf",
                "BEGIN:VCARD\nFN:Awa\nTEL;CELL:+225 07 07 12 34 56\nTEL;CELL:07123456\nEND:VCARD\n",
                "Awa +225 07 07 12 34 56 +22507123456");

            Assert.Equal("BEGIN:VCARD\nFN:Awa\nTEL;CELL:+22507123456\nTEL;CELL:07123456\nEND:VCARD\n", resultat[0]);
            Assert.Equal("LORMEREL_ROLLBACK_MIGRATION", (string)JObject.Parse(resultat[1])["nature_migration"]);
        }
    }
}
