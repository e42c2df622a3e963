/*
 * Sign-in, log-out and the connection to the phone, from the program's start.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LORMEREL.Tests
{
    /// <summary>
    /// Each test builds its own Programme inside a using block, so every run starts from the
    /// program's start and is torn down before the next test. SeConnecter without arguments signs
    /// in with the account that the other tests also use.
    /// </summary>
    public class ConnexionTests
    {
        [Fact]
        public void Connexion_ouvre_la_fenetre_principale()
        {
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                // The main window does not exist right after sign-in, so the test polls Principale
                // until it is set; the text names what is being awaited.
                Programme.Attendre(() => programme.Principale != null, "la fenêtre principale");
                // The user label joins its two parts with Environment.NewLine, so the expected
                // text follows the platform's line ending.
                Assert.Equal("Lanmedor Africa " + Environment.NewLine + "(Abonné Lanmedor)", programme.Controle<Label>("lbl_info_user").Text);
                // The settings and prefix rules loaded at sign-in are handed to the main window;
                // these counts come from the data served at sign-in.
                Assert.Equal(36, programme.Principale.glb_parametres.Count);
                Assert.Equal(6, programme.Principale.glb_prefixe_telecom.Count);
            }
        }

        [Fact]
        public void Connexion_refusee_donne_le_message_du_premier_controle_en_echec()
        {
            using (var programme = new Programme())
            {
                // The checks run in a fixed order and only the first failing one is shown: empty
                // login, then empty password, then unknown login, then wrong password.
                programme.SeConnecter("", "lanmedor");
                Assert.Equal("Merci de saisir le login", programme.Message());
                programme.SeConnecter("lormerel", "");
                Assert.Equal("Merci de saisir le mot de passe", programme.Message());
                // The login differs only by its capital letter, so the login comparison is
                // case-sensitive.
                programme.SeConnecter("Lormerel", "x");
                Assert.Equal("Le login renseigné n'est pas correct", programme.Message());
                // A trailing space is enough to refuse the password, so it is compared without
                // trimming.
                programme.SeConnecter("lormerel", "lanmedor ");
                Assert.Equal("Le mot de passe renseigné n'est pas correct", programme.Message());
                // None of the four refused attempts may open the main window.
                Assert.Null(programme.Principale);
            }
        }

        /// <summary>
        /// Rewrites the configuration file and has it read again: Mono's RefreshSection keeps the
        /// configuration it has read, so that one is dropped too.
        /// </summary>
        static void Configurer(string pContenu)
        {
            // This overwrites the running domain's configuration file, so every caller must
            // restore it afterwards.
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, pContenu);
            ConfigurationManager.RefreshSection("appSettings");
            // The configuration already read is held in the static configSystem field; setting its
            // cfg field to null makes the next read load the file again, and the null-conditional
            // skips this when the runtime has no such field.
            var systeme = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            systeme.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(systeme, null);
        }

        [Fact]
        public void Connexion_avec_le_compte_des_parametres()
        {
            var origine = File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Every appSettings value equal to "lormerel" becomes "agent", so signing in as
            // "agent" only succeeds if the accepted account is read from the settings.
            Configurer(origine.Replace("value=\"lormerel\"", "value=\"agent\""));
            try
            {
                using (var programme = new Programme())
                {
                    programme.SeConnecter("agent");
                    Programme.Attendre(() => programme.Principale != null, "la fenêtre principale");
                }
            }
            finally
            {
                // Restoring in finally keeps the original account for the other tests, even when
                // this one fails.
                Configurer(origine);
            }
        }

        [Fact]
        public void Deconnexion_ferme_les_deux_fenetres()
        {
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                Programme.Attendre(() => programme.Principale != null, "la fenêtre principale");
                programme.Cliquer("btn_deconnexion");
                // Log-out must close both the main window and the sign-in window, so the test
                // waits until no form is left open.
                Programme.Attendre(() => Application.OpenForms.Count == 0, "la fermeture des fenêtres");
            }
        }

        [Fact]
        public void Connexion_au_portable_ouvre_son_port()
        {
            // The phone starts with an empty phonebook, which is enough here because only the port
            // is exercised.
            using (var telephone = StandIn.Telephone("{}"))
            using (var programme = new Programme())
            {
                programme.SeConnecter();
                programme.ConnecterTelephone();
                // Once the phone is connected, availablePort is true, so opening the connection
                // screen again only shows this message.
                programme.Ouvrir("UC_ConnexionMobile");
                Assert.Equal("Le système a déjà établi une connection avec le portable", programme.Message());
            }
        }
    }
}
