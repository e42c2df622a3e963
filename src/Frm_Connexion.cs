/*
 * Handles the sign-in window: the sign-in button checks that both fields are filled and match
 * fixed values, then builds an API client from the configured base address and turns two embedded
 * JSON responses into the general settings and the telecom prefix rules. The general settings are
 * kept only when active, while the prefix rules pass through unfiltered. Both lists go, with a
 * locally built user, to the main window, which opens modally. Each validation failure stops the
 * handler with a message box, and any exception after validation re-enables the button and shows
 * its message. The quit button closes this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LORMEREL
{
    public partial class Frm_Connexion : Form
    {
        /// <summary>
        /// Base address of the API, read once in the constructor from application settings and used
        /// only to build the client on sign-in.
        /// </summary>
        string url_base;
        /// <summary>
        /// Stays null until a sign-in passes validation; each click that reaches the try block
        /// replaces it with a new client built from url_base.
        /// </summary>
        ApiClient client = null;
        public Frm_Connexion()
        {
            InitializeComponent();
            // Reads the url_base_lormerel key from the application settings; if the key is absent the
            // value is null, and that null is what gets passed to ApiClient on sign-in.
            url_base = System.Configuration.ConfigurationSettings.AppSettings["url_base_lormerel"];
        }

        /// <summary>
        /// Runs the checks in a fixed order (empty login, empty password, login value, password
        /// value), so only the first failing check is reported. Each check returns before the
        /// button is disabled or any client is created.
        /// </summary>
        private async void btn_authente_Click(object sender, EventArgs e)
        {
            // IsNullOrEmpty treats a login made only of spaces as filled, so such input passes
            // here and is refused by the value check below instead.
            if (String.IsNullOrEmpty(txt_login.Text))
            {
                MessageBox.Show("Merci de saisir le login");
                return;
            }

            // Same rule as the login: spaces count as content, so a blank-looking password reaches
            // the value comparison and fails there.
            if (String.IsNullOrEmpty(txt_password.Text))
            {
                MessageBox.Show("Merci de saisir le mot de passe");
                return;
            }

            // String.Equals here is an ordinal, case-sensitive comparison with the login_lormerel
            // setting, so a login typed with different casing or with surrounding spaces is
            // refused.
            if(!txt_login.Text.Equals(System.Configuration.ConfigurationSettings.AppSettings["login_lormerel"]))
            {
                MessageBox.Show("Le login renseigné n'est pas correct");
                return;
            }

            // Same exact-match rule as the login, with the password_lormerel setting; it is reached
            // only once the login has been accepted, so a wrong login is reported before a wrong
            // password.
            if (!txt_password.Text.Equals(System.Configuration.ConfigurationSettings.AppSettings["password_lormerel"]))
            {
                MessageBox.Show("Le mot de passe renseigné n'est pas correct");
                return;
            }

            // Everything from here to the opening of the main window is covered by one catch, so a
            // failure in any step ends in the same message and button reset.
            try
            {
                // Disabled before the first await so that a second click cannot start another run
                // while this one is pending; only the catch block turns it back on, so after a
                // successful run it stays off.
                this.btn_authente.Enabled = false;

                //l'object parent du HttpClient
                client = new ApiClient(url_base);

                Utilisateur entity = new Utilisateur();
                entity.login = txt_login.Text;
                entity.password = txt_password.Text;

                ApiRequest<Utilisateur> request = new ApiRequest<Utilisateur>(entity);
                string url = Constances.apiAuthenticateEndPoint + "authenticate-ldap";
                ApiResponses<UserAuthorization> response = null;
                UserAuthorization userAuthorization = null;

                //1 Récupérer les paramètres généraux
                string jsonResponseParamGen = "{'descriptionRs':null,'messageRs':'msgSuccessfulSaving','messageExceptionRs':null,'codeRs':'0','sessionRs':null,'codeOTPRs':null,'codeAbonneRs':null,'codeLangueRs':null,'lastDeviceIdRs':null,'dateDerniereConnexionRs':null,'profilDisplayRs':null,'codeRolesRs':null,'codeUserRs':null,'model':null,'models':[{'id':1,'cle':'token_name','valeur':'_LORMEREL_','cle_parent':'','date_creation':'2020-11-22T11:35:51.173736','statut':true,'info_supplementaire':'','categorie':'environment','description':'token_name','famille':'','is_load_onstart':true},{'id':2,'cle':'key_crypt','valeur':'','cle_parent':null,'date_creation':'2020-11-22T11:39:36.037664','statut':true,'info_supplementaire':'','categorie':'environment','description':'','famille':'','is_load_onstart':true},{'id':3,'cle':'apiEndPoint','valeur':'','cle_parent':null,'date_creation':'2020-11-22T11:39:42.518409','statut':true,'info_supplementaire':'','categorie':'environment','description':'','famille':'','is_load_onstart':true},{'id':4,'cle':'socketEndPoint','valeur':'','cle_parent':null,'date_creation':'2020-11-22T11:39:50.574813','statut':true,'info_supplementaire':'','categorie':'environment','description':'','famille':'','is_load_onstart':true},{'id':5,'cle':'appSettings','valeur':'','cle_parent':null,'date_creation':'2020-11-22T11:39:58.386984','statut':true,'info_supplementaire':'','categorie':'environment','description':'','famille':'','is_load_onstart':true},{'id':6,'cle':'googleMapApiKey','valeur':'YOUR_GOOGLE_MAPS_API_KEY','cle_parent':null,'date_creation':'2020-11-22T11:40:11.222348','statut':true,'info_supplementaire':'','categorie':'environment','description':'','famille':'','is_load_onstart':true},{'id':7,'cle':'version','valeur':'0.0.1','cle_parent':null,'date_creation':'2020-11-22T11:40:27.560366','statut':true,'info_supplementaire':'','categorie':'environment','description':'','famille':'','is_load_onstart':true},{'id':8,'cle':'boxed','valeur':'false','cle_parent':null,'date_creation':'2020-11-22T11:40:52.65166','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':9,'cle':'layout','valeur':'horizontal','cle_parent':null,'date_creation':'2020-11-22T11:41:07.190017','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':10,'cle':'sidebarBg','valeur':'#FBFBFB','cle_parent':null,'date_creation':'2020-11-22T11:41:19.220777','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':11,'cle':'sidebarColor','valeur':'#1F2022','cle_parent':null,'date_creation':'2020-11-22T11:41:32.138344','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':12,'cle':'sidebarOpened','valeur':'false','cle_parent':null,'date_creation':'2020-11-22T11:41:44.917685','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':13,'cle':'topbarBg','valeur':'#ffffff','cle_parent':null,'date_creation':'2020-11-22T11:41:56.239721','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':14,'cle':'topbarColor','valeur':'#1F2022','cle_parent':null,'date_creation':'2020-11-22T11:42:10.821057','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':15,'cle':'test_couleur','valeur':'#1F2022','cle_parent':null,'date_creation':'2020-12-29T17:39:37.500859','statut':true,'info_supplementaire':'','categorie':'settings','description':'','famille':'','is_load_onstart':true},{'id':16,'cle':'test_demo','valeur':'demo','cle_parent':'key_crypt','date_creation':'2020-12-30T11:56:41.080089','statut':false,'info_supplementaire':'','categorie':'environment','description':'test','famille':'environment','is_load_onstart':true},{'id':17,'cle':'INDICATIF_225','valeur':'+225','cle_parent':'','date_creation':'2021-01-09T14:34:45.485993','statut':true,'info_supplementaire':'','categorie':'INDICATIF_CI','description':'','famille':'','is_load_onstart':false},{'id':18,'cle':'INDICATIF_00225','valeur':'00225','cle_parent':null,'date_creation':'2021-01-09T14:34:59.559704','statut':true,'info_supplementaire':'','categorie':'INDICATIF_CI','description':'','famille':'','is_load_onstart':false},{'id':19,'cle':'NUMBER_DIGIT_OLD_CONTACT','valeur':'8','cle_parent':null,'date_creation':'2021-01-09T14:36:04.682505','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'','is_load_onstart':null},{'id':20,'cle':'ORANGE_TEL','valeur':'Orange CI','cle_parent':null,'date_creation':'2021-01-09T14:50:14.76705','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'TELECOM_COMPAGNIE','is_load_onstart':null},{'id':21,'cle':'MTN_TEL','valeur':'MTN CI','cle_parent':null,'date_creation':'2021-01-09T14:50:31.215638','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'TELECOM_COMPAGNIE','is_load_onstart':null},{'id':22,'cle':'LANMEDOR_TEL','valeur':'LANMEDOR CI','cle_parent':null,'date_creation':'2021-01-09T14:50:43.627593','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'TELECOM_COMPAGNIE','is_load_onstart':null},{'id':23,'cle':'CODE_NUM_FIXE','valeur':'Fixe','cle_parent':null,'date_creation':'2021-01-09T14:54:47.530635','statut':true,'info_supplementaire':null,'categorie':'','description':'Code identifiant les numéro fixes','famille':'TYPE_ABONNE','is_load_onstart':null},{'id':24,'cle':'CODE_NUM_MOBILE','valeur':'Mobile','cle_parent':null,'date_creation':'2021-01-09T14:55:05.980297','statut':true,'info_supplementaire':null,'categorie':'','description':'Code identifiant les numéro mobiles','famille':'TYPE_ABONNE','is_load_onstart':null},{'id':25,'cle':'LORMEREL_MIGRATION','valeur':'Migration contact','cle_parent':null,'date_creation':'2021-01-10T00:14:27.110028','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'NATURE_MIGRATION','is_load_onstart':null},{'id':26,'cle':'LORMEREL_ROLLBACK_MIGRATION','valeur':'Rollback migration contact','cle_parent':null,'date_creation':'2021-01-10T00:15:03.73157','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'NATURE_MIGRATION','is_load_onstart':null},{'id':27,'cle':'LIBELLE_CONTACT','valeur':'Libellé Contact','cle_parent':null,'date_creation':'2021-01-10T16:29:03.99708','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'FORMULAIRE_MIGRATION','is_load_onstart':null},{'id':28,'cle':'NUMERO_CONTACT_8_CHIFFRE','valeur':'Numéro huit (08) chiffres','cle_parent':null,'date_creation':'2021-01-10T16:30:15.415993','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'FORMULAIRE_MIGRATION','is_load_onstart':null},{'id':29,'cle':'NUMERO_CONTACT_10_CHIFFRE','valeur':'Numéro dix (10) chiffres','cle_parent':null,'date_creation':'2021-01-10T16:30:26.777211','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'FORMULAIRE_MIGRATION','is_load_onstart':null},{'id':30,'cle':'NATURE_NUMERO','valeur':'Nature contact','cle_parent':null,'date_creation':'2021-01-10T16:30:50.078588','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'FORMULAIRE_MIGRATION','is_load_onstart':null},{'id':31,'cle':'OPERATEUR','valeur':'Opérateur','cle_parent':null,'date_creation':'2021-01-10T16:31:05.552401','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'FORMULAIRE_MIGRATION','is_load_onstart':null},{'id':32,'cle':'STATUT','valeur':'Statut','cle_parent':null,'date_creation':'2021-01-10T16:31:25.075318','statut':true,'info_supplementaire':null,'categorie':'','description':null,'famille':'FORMULAIRE_MIGRATION','is_load_onstart':null},{'id':33,'cle':'NUMBER_DIGIT_NEW_CONTACT','valeur':'10','cle_parent':'','date_creation':'2021-01-11T10:24:19.407808','statut':true,'info_supplementaire':'','categorie':'','description':'','famille':'FORMULAIRE_MIGRATION','is_load_onstart':false},{'id':34,'cle':'APP_VERSION','valeur':'1.0.1','cle_parent':'','date_creation':'2021-01-11T15:29:41.476859','statut':true,'info_supplementaire':'','categorie':'','description':'','famille':'','is_load_onstart':true},{'id':35,'cle':'APP_NAME','valeur':'LORMEREL','cle_parent':'','date_creation':'2021-01-11T15:30:56.443752','statut':true,'info_supplementaire':'','categorie':'','description':'','famille':'','is_load_onstart':true},{'id':36,'cle':'TEST44','valeur':'44','cle_parent':'','date_creation':'2021-01-11T15:36:08.600486','statut':true,'info_supplementaire':'','categorie':'','description':'','famille':'','is_load_onstart':false},{'id':37,'cle':'Test25','valeur':'Valeur de test','cle_parent':'','date_creation':'2021-01-15T15:57:03.841118','statut':true,'info_supplementaire':'','categorie':'','description':'','famille':'','is_load_onstart':true},{'id':38,'cle':'slide','valeur':'10','cle_parent':'','date_creation':'2021-01-18T14:45:01.671001','statut':false,'info_supplementaire':'','categorie':'','description':'','famille':'','is_load_onstart':false}]}";

                ApiRequest<ParametreGeneraux> requestParametreGeneraux = new ApiRequest<ParametreGeneraux>(new ParametreGeneraux());

                var urlParamGen = Constances.apiParametreGenerauxEndPoint + "all-lazy";
                // The settings come from the embedded JSON text passed here; since no
                // ConfigureAwait is used, the rest of the handler resumes on the UI thread, where
                // touching the form's controls is allowed.
                ApiResponses<ParametreGeneraux> responseParamGen = await client.CreateEntitiesFromStringAsync<ParametreGeneraux, ParametreGeneraux>(jsonResponseParamGen);
                // Keeps only entries whose statut is true when the list has items; a null or empty
                // list is passed on unchanged, so the main window can receive null. In the
                // embedded data, entries 16 and 38 have statut false, so 36 of the 38 remain.
                List<ParametreGeneraux> listeParametreGeneraux = (responseParamGen.Models != null && responseParamGen.Models.Count != 0) ? responseParamGen.Models.Where(d => d.statut == true).ToList() : responseParamGen.Models;

                //2 Récupérer les paramètres telecom
                string jsonResponseParamTelecom = "{'descriptionRs':null,'messageRs':'msgSuccessfulSaving','messageExceptionRs':null,'codeRs':'0','sessionRs':null,'codeOTPRs':null,'codeAbonneRs':null,'codeLangueRs':null,'lastDeviceIdRs':null,'dateDerniereConnexionRs':null,'profilDisplayRs':null,'codeRolesRs':null,'codeUserRs':null,'model':null,'models':[{'id':1,'code':'MGR_CNT98F2B32A1878_cgn_2021_1_9_15_44_32_300','statut':true,'date_creation':'2021-01-09T15:44:32.300868','info_supplementaire':null,'prefix_migration':'01','prefix_existant':'01,02,03,40,41,42,43,50,51,52,53,60,61,62,63,70,71','code_telecom':'LANMEDOR_TEL','code_type_forfait':'CODE_NUM_MOBILE'},{'id':2,'code':'MGR_CNT98F2B32A1878_cgn_2021_1_9_15_46_26_40','statut':true,'date_creation':'2021-01-09T15:46:26.040067','info_supplementaire':null,'prefix_migration':'21','prefix_existant':'208,218,228,238','code_telecom':'LANMEDOR_TEL','code_type_forfait':'CODE_NUM_FIXE'},{'id':3,'code':'MGR_CNT98F2B32A1878_cgn_2021_1_9_15_48_0_76','statut':true,'date_creation':'2021-01-09T15:48:00.076252','info_supplementaire':null,'prefix_migration':'05','prefix_existant':'04,05,06,44,45,46,54,55,56,64,65,66,74,75,76,84,85,86,95','code_telecom':'MTN_TEL','code_type_forfait':'CODE_NUM_MOBILE'},{'id':4,'code':" +
                    "'MGR_CNT98F2B32A1878_cgn_2021_1_9_15_49_12_261','statut':true,'date_creation':'2021-01-09T15:49:12.261803','info_supplementaire':null,'prefix_migration':'25','prefix_existant':'200,210,220,230,240,300,310,320,330,340,350,360','code_telecom':'MTN_TEL','code_type_forfait':'CODE_NUM_FIXE'},{'id':5,'code':" +
                    "'MGR_CNT98F2B32A1878_cgn_2021_1_9_15_51_2_98','statut':true,'date_creation':'2021-01-09T15:51:02.098534','info_supplementaire':null,'prefix_migration':'07','prefix_existant':'07,08,09,47,48,49,57,58,59,67,68,69,77,78,79,87,88,89,97,98,99','code_telecom':'ORANGE_TEL','code_type_forfait':'CODE_NUM_MOBILE'},{'id':6,'code':" +
                    "'MGR_CNT98F2B32A1878_cgn_2021_1_9_15_51_45_152','statut':true,'date_creation':'2021-01-09T15:51:45.15296','info_supplementaire':null,'prefix_migration':'27','prefix_existant':'202,203,212,215,217,224,234,234,243,244,306,316,319,327,337,347,359,368','code_telecom':'ORANGE_TEL','code_type_forfait':'CODE_NUM_FIXE'}]}";

                var urlParamTelecom = Constances.apiRefPrefixeTelecomEndPoint + "all-lazy";
                ApiRequest<RefPrefixeTelecom> requestParamTelecom = new ApiRequest<RefPrefixeTelecom>(new RefPrefixeTelecom());
                ApiResponses<RefPrefixeTelecom> responseParamTelecom = await client.CreateEntitiesFromStringAsync<RefPrefixeTelecom, RefPrefixeTelecom>(jsonResponseParamTelecom);
                // Unlike the settings, no statut filter is applied, so every parsed rule reaches
                // the main window. The embedded data holds six rules: a mobile one and a fixed one
                // for each of three telecom codes. Each rule pairs one prefix_migration with a
                // comma-separated prefix_existant list; for example, '21' goes with the fixed
                // prefixes '208,218,228,238'.
                List<RefPrefixeTelecom> listePrefParamTelecom = responseParamTelecom.Models;

                // The user handed on is built from the typed login and password plus fixed profile
                // and name strings; nothing returned by the API feeds it.
                ConnectUser user = new ConnectUser(){login = txt_login.Text, mot_password = txt_password.Text, profil = "Abonné Lanmedor", nom = "Lanmedor Africa", prenoms = ""};
                // The main window receives, in this order, this form, the user, two null
                // arguments, the filtered settings and the prefix rules.
                Form1 frm = new Form1(this, user, null, null, listeParametreGeneraux, listePrefParamTelecom);
                // ShowDialog blocks until the main window closes, so this form is hidden only
                // afterwards and stays on screen behind the modal window in the meantime.
                frm.ShowDialog();
                this.Visible = false;
            }
            catch (Exception ex)
            {
                // Restores the button so the user can retry after any exception thrown in the try
                // block; the message box shows only the exception's Message text.
                this.btn_authente.Enabled = true;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes this form directly, with no check of whether a sign-in is still in progress.
        /// </summary>
        private void btn_deconnexion_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empty, but subscribed to Load in the designer file, so deleting it also requires
        /// removing that subscription.
        /// </summary>
        private void Frm_Connexion_Load(object sender, EventArgs e)
        {

        }
    }
}
