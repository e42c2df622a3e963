/*
 * Lets the user reload the system configuration on demand. One click fetches the general settings
 * and the telecom operator prefixes from the web API, keeps only the active settings, and copies
 * both lists into the mobile connection control and the main form. The two-argument constructor
 * supplies the main form. The parameterless one leaves both references null. Once the mobile
 * connection control exists, it is kept in a field and reused on later clicks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LORMEREL
{
    public partial class UC_RefreshConfig : UserControl
    {
        UC_ConnexionMobile ucConnexionMobile = null;
        Form1 frm1;
        ApiClient client = null;

        public UC_RefreshConfig()
        {
            InitializeComponent();
        }

        public UC_RefreshConfig(UC_ConnexionMobile pUcMobile, Form1 form1)
        {
            InitializeComponent();
            this.ucConnexionMobile = pUcMobile;
            this.frm1 = form1;
            this.title_migration.Text = "Rafraichir les configurations du système";
        }

        /// <summary>
        /// The handler is async void, so this try/catch is the only place where failures from
        /// either API call or from the updates below are reported. Any exception stops the refresh
        /// part-way and shows its message.
        /// </summary>
        private async void btn_rafraichir_config_Click(object sender, EventArgs e)
        {
            try
            {
                string url_base = System.Configuration.ConfigurationSettings.AppSettings["url_base_lormerel"];
                client = new ApiClient(url_base);
                string url_end_point = Constances.apiParametreGenerauxEndPoint + "all-lazy";
                var request_parametre_generaux = new ApiRequest<ParametreGeneraux>(new ParametreGeneraux());
                var results_parametre_generaux = await client.PostToEndPointAsync<ParametreGeneraux, ParametreGeneraux>(url_end_point, request_parametre_generaux);
                // Only a non-empty list is filtered: settings whose statut equals true are kept,
                // so 5 received with 3 true leaves 3. A null or empty result passes through
                // unchanged.
                List<ParametreGeneraux> listeParametreGeneraux = results_parametre_generaux.Models != null && results_parametre_generaux.Models.Count > 0 ? results_parametre_generaux.Models.Where(d => d.statut == true).ToList() : results_parametre_generaux.Models;

                url_end_point = Constances.apiRefPrefixeTelecomEndPoint + "all-lazy";
                var request_prefixe_telecom = new ApiRequest<RefPrefixeTelecom>(new RefPrefixeTelecom());
                var results_prefixe_telecom = await client.PostToEndPointAsync<RefPrefixeTelecom, RefPrefixeTelecom>(url_end_point, request_prefixe_telecom);
                // Prefixes are passed on unfiltered.
                List<RefPrefixeTelecom> listePrefixeTelecom = results_prefixe_telecom.Models;

                if (this.ucConnexionMobile != null)
                {
                    this.ucConnexionMobile.glb_parametres = listeParametreGeneraux;
                    this.ucConnexionMobile.glb_prefixe_telecom = listePrefixeTelecom;
                    this.frm1.glb_parametres = listeParametreGeneraux;
                    this.frm1.glb_prefixe_telecom = listePrefixeTelecom;

                    // Runs after both lists are assigned, so the control reinitialises from the
                    // fresh data.
                    this.ucConnexionMobile.InitializeValues();
                }
                else
                {
                    // The constructor receives the form's previous lists. The lines below replace
                    // them before InitializeValues runs, and the new control stays in the field
                    // for later clicks.
                    this.ucConnexionMobile = new UC_ConnexionMobile(this.frm1.glb_user, this.frm1.glb_menus, this.frm1.glb_profils, this.frm1.glb_parametres, this.frm1.glb_prefixe_telecom);
                    this.ucConnexionMobile.glb_parametres = listeParametreGeneraux;
                    this.ucConnexionMobile.glb_prefixe_telecom = listePrefixeTelecom;
                    this.frm1.glb_parametres = listeParametreGeneraux;
                    this.frm1.glb_prefixe_telecom = listePrefixeTelecom;

                    this.ucConnexionMobile.InitializeValues();
                }

                MessageBox.Show("Le rafraichissement des configurations du système a été effectué avec succès.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
