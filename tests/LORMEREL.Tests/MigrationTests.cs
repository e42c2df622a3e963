/*
 * Migration and rollback of the SIM, phone-memory and VCF contacts, from the program's start, with
 * the GSM phone and web API stand-ins.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LORMEREL.Tests
{
    /// <summary>
    /// Each update test runs the whole path: sign-in, source, grid, ticking, update, then a check
    /// of what was written.
    /// </summary>
    public class MigrationTests
    {
        /// <summary>
        /// Two phonebooks, SIM (SM) and phone memory (ME), keyed by slot, each entry holding
        /// number, type and label. They mix 8-digit numbers, 10-digit numbers, a fixed number with
        /// +225 and a foreign number, so each test shows only part of them.
        /// </summary>
        const string Repertoires = @"{""SM"": {""1"": [""07123456"", 129, ""Awa""], ""2"": [""+22520212345"", 145, ""Bureau""], ""3"": [""+33612345678"", 145, ""Jean""], ""4"": [""0505123456"", 129, ""Moussa""]},
                                      ""ME"": {""1"": [""0101234567"", 129, ""Koffi""], ""2"": [""01234567"", 129, ""Ali""]}}";

        /// <summary>
        /// Signs in, connects the phone, opens the node, ticks every eligible contact shown and
        /// updates; returns the grid as shown and the phone's phonebook after the update.
        /// </summary>
        static JObject MettreAJourTelephone(string pTag, string pStockage, params string[] pGrille)
        {
            // The phone is disposed after the program, because the using blocks end in reverse
            // order.
            using (var telephone = StandIn.Telephone(Repertoires))
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                programme.ConnecterTelephone();
                // Opening the node builds the migration screen; its phonebook selection starts the
                // reading that fills the grid.
                programme.Ouvrir(pTag);

                // Each grid row joins the label, the number as read and the converted number.
                Assert.Equal(pGrille, programme.Grille().ConvertAll(l => string.Join(" ", l)));
                programme.CocherTout();
                programme.Cliquer("btn_migration");
                // The count must equal the number of grid rows, so every contact shown has to be
                // processed.
                Assert.Equal("Fin du traitement de mise à jour" + Environment.NewLine + pGrille.Length + " contact(s) traité(s) / " + pGrille.Length, programme.Message());
                // After the update, Contenu holds the phone's phonebooks as JSON; only the
                // requested storage is returned.
                return (JObject)JObject.Parse(telephone.Contenu)[pStockage];
            }
        }

        [Fact]
        public void Migration_SIM_ecrit_les_numeros_a_10_chiffres_a_leur_place()
        {
            // Jean's foreign number and Moussa's 10-digit number are left out of a migration grid.
            var sim = MettreAJourTelephone("MIGRATION_SIM", "SM", "Awa 07123456 0707123456", "Bureau +22520212345 +2252720212345");
            // The converted number is written back at the same slot, with its type and label
            // unchanged; Bureau keeps its +225 indicatif.
            Assert.Equal(@"[""0707123456"",129,""Awa""]", sim["1"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal(@"[""+2252720212345"",145,""Bureau""]", sim["2"].ToString(Newtonsoft.Json.Formatting.None));
            // No slot is added or removed, so the update rewrites entries in place.
            Assert.Equal(new[] { "1", "2", "3", "4" }, sim.Properties().Select(p => p.Name));
        }

        [Fact]
        public void Annulation_SIM_ecrit_les_numeros_a_8_chiffres()
        {
            // In a rollback only Moussa qualifies: Awa's 07123456 already has 8 digits.
            var sim = MettreAJourTelephone("ROLLBACK_SIM", "SM", "Moussa 0505123456 05123456");
            Assert.Equal(@"[""05123456"",129,""Moussa""]", sim["4"].ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void Migration_memoire_du_telephone()
        {
            var memoire = MettreAJourTelephone("MIGRATION_ME", "ME", "Ali 01234567 0101234567");
            Assert.Equal(@"[""0101234567"",129,""Ali""]", memoire["2"].ToString(Newtonsoft.Json.Formatting.None));
            // Koffi's number already has 10 digits, so the migration leaves its slot untouched.
            Assert.Equal(@"[""0101234567"",129,""Koffi""]", memoire["1"].ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void Annulation_memoire_du_telephone()
        {
            // Ali's 8-digit number is not eligible for a rollback, so only Koffi is shown.
            var memoire = MettreAJourTelephone("ROLLBACK_ME", "ME", "Koffi 0101234567 01234567");
            Assert.Equal(@"[""01234567"",129,""Koffi""]", memoire["1"].ToString(Newtonsoft.Json.Formatting.None));
        }

        /// <summary>
        /// Signs in, opens the node, picks the file, ticks every contact shown and updates; returns
        /// the file saved on the desktop and what the API received.
        /// </summary>
        static string[] MettreAJourVCF(string pTag, string pSortie, string pVcf, params string[] pGrille)
        {
            var fichier = Path.GetTempFileName() + ".vcf";
            File.WriteAllText(fichier, pVcf);
            // The output file is deleted first, so the read at the end can only find what this run
            // wrote.
            var sortie = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), pSortie);
            File.Delete(sortie);
            // No phone is connected for a VCF source; the API side records the report it receives
            // in Contenu.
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
            // The grid shows each number as written in the card and the converted number without
            // separators; the +33 number is not shown. For Bureau, +225 20-21-23-45 appears as
            // +225 20212345.
            var resultat = MettreAJourVCF("MIGRATION_VCF", "contacts-10.vcf",
                "BEGIN:VCARD\nVERSION:2.1\nN:Kone;Awa\nFN:Awa Kone\nTEL;CELL:07 12 34 56\nTEL;HOME:+33 6 12 34 56 78\nEND:VCARD\n" +
                "BEGIN:VCARD\nVERSION:2.1\nFN:Bureau\nTEL;WORK:+225 20-21-23-45\nEND:VCARD\n",
                "Awa Kone 07 12 34 56 0707123456", "Bureau +225 20212345 +2252720212345");

            // Only the TEL values that were converted change; the foreign number keeps its spacing
            // and every other card line is copied as it was.
            Assert.Equal("BEGIN:VCARD\nVERSION:2.1\nN:Kone;Awa\nFN:Awa Kone\nTEL;CELL:0707123456\nTEL;HOME:+33 6 12 34 56 78\nEND:VCARD\n" +
                "BEGIN:VCARD\nVERSION:2.1\nFN:Bureau\nTEL;WORK:+2252720212345\nEND:VCARD\n", resultat[0]);
            var migration = JObject.Parse(resultat[1]);
            Assert.Equal("LORMEREL_MIGRATION", (string)migration["nature_migration"]);
            Assert.Equal("lormerel", (string)migration["login_agent"]);
            // Each processed contact gives one InfoContactMigration whose contact_cible is its
            // converted number.
            Assert.Equal(new[] { "0707123456", "+2252720212345" }, migration["InfoContactMigrations"].Select(i => (string)i["contact_cible"]));
            // Operator and contact nature come from the matching prefix rule, and type_stockage is
            // VCF for the whole file.
            Assert.Equal(new[] { "ORANGE_TEL CODE_NUM_MOBILE VCF", "ORANGE_TEL CODE_NUM_FIXE VCF" }, migration["InfoContactMigrations"].Select(i => i["code_telecom"] + " " + i["code_type_forfait"] + " " + i["type_stockage"]));
        }

        [Fact]
        public void Annulation_VCF_enregistre_contacts_08()
        {
            // Of the card's two numbers only the first is eligible for a rollback, because the
            // second already has 8 digits.
            var resultat = MettreAJourVCF("ROLLBACK_VCF", "contacts-08.vcf",
                "BEGIN:VCARD\nFN:Awa LEGENDRE\nTEL;CELL:+225 07 07 12 34 56\nTEL;CELL:07123456\nEND:VCARD\n",
                "Awa LEGENDRE +225 07 07 12 34 56 +22507123456");

            // The rolled-back number keeps its +225 indicatif and loses its spaces: +225 07 07 12
            // 34 56 becomes +22507123456.
            Assert.Equal("BEGIN:VCARD\nFN:Awa LEGENDRE\nTEL;CELL:+22507123456\nTEL;CELL:07123456\nEND:VCARD\n", resultat[0]);
            Assert.Equal("LORMEREL_ROLLBACK_MIGRATION", (string)JObject.Parse(resultat[1])["nature_migration"]);
        }

        /// <summary>
        /// The conversion of each raw number by GetContactsEligibles with the settings of the
        /// sign-in: number, converted number, operator, nature and international flag of each
        /// eligible one.
        /// </summary>
        static string[] Convertir(Programme pProgramme, string pNature, params string[] pNumeros) => pProgramme.Sur(() =>
        {
            var principale = pProgramme.Principale;
            // A fresh connection screen gets the signed-in data and the nature to test; no port is
            // opened, since only the conversion is used.
            var mobile = new UC_ConnexionMobile(principale.glb_user, principale.glb_menus, principale.glb_profils, principale.glb_parametres, principale.glb_prefixe_telecom) { nature_migration = pNature };
            // All numbers go on a single contact, so each output line is one eligible number, in
            // input order, and ineligible numbers are dropped.
            return mobile.GetContactsEligibles(new List<Contacts> { new Contacts { numero_telephones = pNumeros.ToList() } })
                .Select(c => string.Join(" ", c.numero_telephone, c.convert_number, c.code_telecom, c.type_contact, c.is_numero_international)).ToArray();
        });

        [Fact]
        public void Regles_de_conversion_des_numeros()
        {
            using (var programme = new Programme())
            {
                // The conversion depends on the indicatifs, digit counts and prefix rules received
                // at sign-in.
                programme.SeConnecter();
                Programme.Attendre(() => programme.Principale != null, "la fenêtre principale");

                // Mobile, fixed, +225, 00225 and spaced numbers are converted; a foreign number,
                // a number already at 10 digits and a prefix without rule are not.
                Assert.Equal(new[]
                {
                    "07123456 0707123456 ORANGE_TEL CODE_NUM_MOBILE False",
                    "20812345 2120812345 LANMEDOR_TEL CODE_NUM_FIXE False",
                    "+22505123456 +2250505123456 MTN_TEL CODE_NUM_MOBILE True",
                    "0022501234567 002250101234567 LANMEDOR_TEL CODE_NUM_MOBILE False",
                    "30 01 23 45 2530012345 MTN_TEL CODE_NUM_FIXE False"
                }, Convertir(programme, "LORMEREL_MIGRATION", "07123456", "20812345", "+22505123456", "0022501234567", "30 01 23 45", "+33612345678", "0707123456", "12345678"));

                // Rollback: only a 10-digit number whose rest is one of its rule's old numbers.
                Assert.Equal(new[]
                {
                    "0707123456 07123456 ORANGE_TEL CODE_NUM_MOBILE False",
                    "+2252720212345 +22520212345 ORANGE_TEL CODE_NUM_FIXE True"
                }, Convertir(programme, "LORMEREL_ROLLBACK_MIGRATION", "0707123456", "+2252720212345", "0701234567", "07123456", "0000123456"));
            }
        }

        /// <summary>
        /// The migration screen built on a port alone, without the phone connection screen.
        /// </summary>
        [Fact]
        public void Migration_SIM_par_le_port_seul()
        {
            using (var telephone = StandIn.Telephone(Repertoires))
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                Programme.Attendre(() => programme.Principale != null, "la fenêtre principale");
                // The port is built with the manager's settings but opened by the test itself,
                // which therefore closes it at the end.
                var port = SerialPortManager.SetAppropriateProperties(StandIn.Port);
                programme.Sur(() =>
                {
                    var principale = programme.Principale;
                    var migration = new UC_Migration(port, "MIGRATION_SIM", principale.glb_parametres, principale.glb_prefixe_telecom);
                    // The migration screen is hosted in a new, shown Form so that its controls can
                    // be clicked.
                    new Form { Controls = { migration } }.Show();
                    // One eligible contact, already converted, is put straight into the grid for
                    // slot 2, so no phonebook reading takes place.
                    migration.FillGridContact(new List<Contacts> { new Contacts { index_contact = "2", libelle_contact = "Bureau", numero_telephone = "+22520212345", convert_number = "+2252720212345", is_numero_international = true } });
                    return true;
                });
                programme.CocherTout();
                programme.Cliquer("btn_migration");
                Assert.StartsWith("Fin du traitement de mise à jour", programme.Message());
                // Slot 2 is only checked after the test has closed its port.
                port.Close();
                Assert.Equal(@"[""+2252720212345"",145,""Bureau""]", JObject.Parse(telephone.Contenu)["SM"]["2"].ToString(Newtonsoft.Json.Formatting.None));
            }
        }

        [Fact]
        public void VCF_sans_contact_eligible_ni_coche()
        {
            var fichier = Path.GetTempFileName() + ".vcf";
            File.WriteAllText(fichier, "BEGIN:VCARD\nFN:Jean\nTEL;CELL:+33 6 12 34 56 78\nEND:VCARD\n");
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                programme.Ouvrir("MIGRATION_VCF");
                programme.ChoisirFichier(fichier);
                // A file with only a foreign number gives an empty grid and a message.
                Assert.Equal("Aucun contact éligible retrouvé", programme.Message());
                programme.Cliquer("btn_migration");
                // Updating with nothing ticked is refused with its own message.
                Assert.Equal("Aucun contact n'a été sélectionné pour mise à jour", programme.Message());
            }
        }
    }
}
