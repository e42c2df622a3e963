/*
 * Main window shown after sign-in: it holds the session data handed over by the sign-in form and,
 * when a node of the left tree menu is double-clicked, swaps the screen shown in the right-hand
 * area. One mobile-connection control is kept and shared, and each migration or rollback screen
 * gets it after its operation code and storage type ("SIM", "ME" or "VCF") have been set on it.
 * The SIM, phone-memory and refresh entries read that shared control without creating it, so the
 * connection node is expected to be opened first; the VCF entries create it themselves when it is
 * missing.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LORMEREL
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Session data from the sign-in form, passed unchanged into every screen this form builds.
        /// </summary>
        public List<Menu> glb_menus;
        public List<Profil> glb_profils;
        public ConnectUser glb_user;
        public List<ParametreGeneraux> glb_parametres;
        public List<RefPrefixeTelecom> glb_prefixe_telecom;

        /// <summary>
        /// Shared mobile-connection control: null until the connection node or a VCF node is
        /// opened, then reused so the phone connection and its settings survive switching screens.
        /// </summary>
        private UserControl usercontrol = null;
        /// <summary>
        /// Assigned to the connection control's nature_migration to tell the migration screen
        /// whether to convert contacts or undo a conversion.
        /// </summary>
        private string migration_operation_code = "LORMEREL_MIGRATION";
        private string rollback_migration_operation_code = "LORMEREL_ROLLBACK_MIGRATION";
        Frm_Connexion glb_frm_connexion;

        /// <summary>
        /// Leaves all session fields null, so screens built from this instance receive nulls.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the session and shows the user's last name and first names, then the profile in
        /// parentheses on a second line, e.g. "nom prenoms" then "(profil)".
        /// </summary>
        public Form1(Frm_Connexion frm_connexion, ConnectUser user, List<Menu> menus, List<Profil> profils,
            List<ParametreGeneraux> parametres, List<RefPrefixeTelecom> prefixes)
        {
            InitializeComponent();
            glb_user = user;
            glb_menus = menus;
            glb_profils = profils;

            glb_parametres = parametres;
            glb_prefixe_telecom = prefixes;

            glb_frm_connexion = frm_connexion;
            lbl_info_user.Text = user.nom + " " + user.prenoms + Environment.NewLine +
                "(" + user.profil + ")";
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void menu_tab_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dispatches on the selected node's Tag by exact string match; the tags are distinct, so
        /// at most one branch runs. Parent nodes with an empty or missing Tag do nothing.
        /// </summary>
        private void menu_tab_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                var treeview = sender as TreeView;

                if (treeview == null) { return; };

                // A non-string Tag or a missing selection throws here and ends in the catch below.
                if (treeview.SelectedNode.Tag != null && string.IsNullOrEmpty((String)treeview.SelectedNode.Tag) == false)
                {
                    String node_tag = (String)treeview.SelectedNode.Tag;

                    if (node_tag.Equals("UC_ConnexionMobile"))
                    {
                        // First opening creates the connection control. Later openings show the
                        // same instance again unless its availablePort flag is set, in which case
                        // the user is told a connection already exists and the screen is not
                        // changed.
                        if (usercontrol == null)
                        {
                            usercontrol = new UC_ConnexionMobile(glb_user, glb_menus, glb_profils, glb_parametres, glb_prefixe_telecom);
                            if (usercontrol != null)
                            {
                                addUserControl(usercontrol);
                            }
                        }
                        else
                        {
                            //判断是否有端口可用
                            UC_ConnexionMobile temp_uc = usercontrol as UC_ConnexionMobile;
                            if (temp_uc.availablePort == true)
                            {
                                MessageBox.Show("Le système a déjà établi une connection avec le portable");
                            }
                            else
                            {
                                addUserControl(usercontrol);
                            }

                        }

                    }

                    // Converts SIM contacts: sets the migration code and "SIM" storage on the
                    // shared control, builds a new migration screen each time, and stores that
                    // screen in the control's Tag so the control can reach it. If the connection
                    // node was never opened, com_mobile is null, the assignment throws, and the
                    // catch shows the loading error.
                    if (node_tag.Equals("MIGRATION_SIM"))
                    {
                        UC_ConnexionMobile com_mobile = usercontrol as UC_ConnexionMobile;
                        com_mobile.nature_migration = migration_operation_code;
                        com_mobile.type_stockage = "SIM";
                        UC_Migration uc_migration = new UC_Migration(com_mobile, node_tag, glb_parametres, glb_prefixe_telecom);
                        com_mobile.Tag = uc_migration;
                        if (uc_migration != null)
                        {
                            addUserControl(uc_migration);
                        }
                    }

                    // Same as the SIM migration, but with the rollback code so the conversion is
                    // undone.
                    if (node_tag.Equals("ROLLBACK_SIM"))
                    {
                        UC_ConnexionMobile com_mobile = usercontrol as UC_ConnexionMobile;
                        com_mobile.nature_migration = rollback_migration_operation_code;
                        com_mobile.type_stockage = "SIM";
                        UC_Migration uc_migration = new UC_Migration(com_mobile, node_tag, glb_parametres, glb_prefixe_telecom);
                        com_mobile.Tag = uc_migration;
                        if (uc_migration != null)
                        {
                            addUserControl(uc_migration);
                        }
                    }

                    // Phone-memory ("ME") variant of the migration; it needs the connection node
                    // opened first in the same way.
                    if (node_tag.Equals("MIGRATION_ME"))
                    {
                        UC_ConnexionMobile com_mobile = usercontrol as UC_ConnexionMobile;
                        com_mobile.nature_migration = migration_operation_code;
                        com_mobile.type_stockage = "ME";
                        UC_Migration uc_migration = new UC_Migration(com_mobile, node_tag, glb_parametres, glb_prefixe_telecom);
                        com_mobile.Tag = uc_migration;
                        if (uc_migration != null)
                        {
                            addUserControl(uc_migration);
                        }
                    }

                    // Phone-memory rollback; identical to the migration branch except for the
                    // operation code.
                    if (node_tag.Equals("ROLLBACK_ME"))
                    {
                        UC_ConnexionMobile com_mobile = usercontrol as UC_ConnexionMobile;
                        com_mobile.nature_migration = rollback_migration_operation_code;
                        com_mobile.type_stockage = "ME";
                        UC_Migration uc_migration = new UC_Migration(com_mobile, node_tag, glb_parametres,glb_prefixe_telecom);
                        com_mobile.Tag = uc_migration;
                        if (uc_migration != null)
                        {
                            addUserControl(uc_migration);
                        }
                    }

                    // Passes the shared connection control, which can be null here, and this form
                    // to the refresh screen.
                    if (node_tag.Equals("REFRESH_CONF"))
                    {
                        UC_ConnexionMobile com_mobile = usercontrol as UC_ConnexionMobile;
                        UC_RefreshConfig uc_refresh = new UC_RefreshConfig(com_mobile, this);
                        if (uc_refresh != null)
                        {
                            addUserControl(uc_refresh);
                        }
                    }

                    // Contact-file migration does not require the phone connection screen: it
                    // creates the control if needed and stores it as the shared one, so later
                    // nodes reuse that instance.
                    if (node_tag.Equals("MIGRATION_VCF"))
                    {
                        UC_ConnexionMobile com_mobile = usercontrol as UC_ConnexionMobile;

                        if (com_mobile == null)
                        {
                            com_mobile = new UC_ConnexionMobile(glb_user, glb_menus, glb_profils, glb_parametres, glb_prefixe_telecom);
                            usercontrol = com_mobile;
                        }

                        com_mobile.nature_migration = migration_operation_code;
                        com_mobile.Tag = this;
                        com_mobile.type_stockage = "VCF";

                        UC_Migration uc_migration = new UC_Migration(com_mobile, node_tag, glb_parametres, glb_prefixe_telecom);
                        com_mobile.Tag = uc_migration;
                        if (uc_migration != null)
                        {
                            addUserControl(uc_migration);
                        }
                    }

                    // Contact-file rollback; creates and shares the connection control the same
                    // way as the VCF migration.
                    if (node_tag.Equals("ROLLBACK_VCF"))
                    {
                        UC_ConnexionMobile com_mobile = usercontrol as UC_ConnexionMobile;
                        if (com_mobile == null)
                        {
                            com_mobile = new UC_ConnexionMobile(glb_user, glb_menus, glb_profils, glb_parametres, glb_prefixe_telecom);
                            usercontrol = com_mobile;
                        }

                        com_mobile.nature_migration = rollback_migration_operation_code;
                        com_mobile.Tag = this;
                        com_mobile.type_stockage = "VCF";

                        UC_Migration uc_migration = new UC_Migration(com_mobile, node_tag, glb_parametres, glb_prefixe_telecom);
                        com_mobile.Tag = uc_migration;
                        if (uc_migration != null)
                        {
                            addUserControl(uc_migration);
                        }

                    }

                }


            }
            catch (Exception ex)
            {
                // Every exception raised while building or showing a screen, including one passed
                // on by addUserControl, ends here with the generic message followed by its own.
                MessageBox.Show("Erreur lors du chargement des données" + Environment.NewLine + ex.Message);
            }
        }
        /// <summary>
        /// Fills the right area's first panel with the given screen and removes the previous one.
        /// Controls.Clear does not dispose the removed controls, which is what lets the shared
        /// connection control be added again later with its state intact.
        /// </summary>
        private void addUserControl(UserControl uc)
        {
            try
            {
                uc.Dock = DockStyle.Fill;
                splitContainer1.Panel1.Controls.Clear();
                splitContainer1.Panel1.Controls.Add(uc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btn_deconnexion_Click(object sender, EventArgs e)
        {
            Close();
            glb_frm_connexion.Close();
        }

        /// <summary>
        /// Wired to the logout button: closes this window, then the sign-in form that opened it.
        /// </summary>
        private void btn_deconnexion_Click_1(object sender, EventArgs e)
        {
            Close();
            glb_frm_connexion.Close();
        }
    }
}
