/*
 * Phone connection screen, shared by every migration screen through Form1. It lists the serial
 * ports, opens the chosen one with SerialPortManager's settings and keeps it in currentSerialPort.
 * A timer reads what the phone answers: once the migration screen that Form1 stores in Tag has
 * selected its phonebook (AT+CPBS="SM" or "ME"), it asks the phonebook size with AT+CPBS?, reads
 * the entries with AT+CPBR and fills that screen's grid with the eligible contacts.
 * GetContactsEligibles does that conversion for the SIM, phone-memory and VCF sources alike, from
 * the general settings and the telecom prefix rules, and sendContactTraite reports the processed
 * contacts to the API.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace LORMEREL
{
    public partial class UC_ConnexionMobile : UserControl
    {
        /// <summary>
        /// Session data handed over by Form1; the user signs the report of processed contacts.
        /// </summary>
        ConnectUser glb_user;
        List<Menu> glb_menus;
        List<Profil> glb_profils;
        public List<ParametreGeneraux> glb_parametres;
        public List<RefPrefixeTelecom> glb_prefixe_telecom;

        /// <summary>
        /// True once a port is open; Form1 then refuses to show this screen again.
        /// </summary>
        public bool availablePort = false;
        /// <summary>
        /// LORMEREL_MIGRATION or LORMEREL_ROLLBACK_MIGRATION, and "SIM", "ME" or "VCF", set by
        /// Form1 before each migration screen is built.
        /// </summary>
        public string nature_migration = string.Empty;
        public string type_stockage = string.Empty;
        public SerialPort currentSerialPort = null;

        /// <summary>
        /// Derived from glb_parametres by InitializeValues: the country indicatifs (+225 and
        /// 00225) and the digit counts of the old and new numbers.
        /// </summary>
        List<string> glb_indicatifs = new List<string>();
        int nombre_chiffre_ancien = 0;
        int nombre_chiffre_nouveau = 0;

        /// <summary>
        /// Phonebook reading for the migration screen in uc_lecture: etape_lecture is null until
        /// the phonebook is selected, then "CPBS", "CPBR" and "FIN"; reponse_port keeps an
        /// incomplete line until its end arrives.
        /// </summary>
        UC_Migration uc_lecture = null;
        string etape_lecture = null;
        string reponse_port = string.Empty;
        List<Contacts> contacts_lus = new List<Contacts>();

        public UC_ConnexionMobile(ConnectUser user, List<Menu> menus, List<Profil> profils, List<ParametreGeneraux> parametres, List<RefPrefixeTelecom> prefixes)
        {
            InitializeComponent();
            glb_user = user;
            glb_menus = menus;
            glb_profils = profils;
            glb_parametres = parametres;
            glb_prefixe_telecom = prefixes;
            InitializeValues();
            cmb_port.DataSource = SerialPortManager.GetAvailablePorts();
        }

        /// <summary>
        /// Recomputes the indicatifs and digit counts from glb_parametres; a missing key leaves
        /// its value out, so no number is then eligible.
        /// </summary>
        public void InitializeValues()
        {
            try
            {
                var parametres = glb_parametres ?? new List<ParametreGeneraux>();
                glb_indicatifs = parametres.Where(d => d.cle == "INDICATIF_225" || d.cle == "INDICATIF_00225").Select(d => d.valeur).ToList();
                var ancien = parametres.FirstOrDefault(d => d.cle == "NUMBER_DIGIT_OLD_CONTACT");
                var nouveau = parametres.FirstOrDefault(d => d.cle == "NUMBER_DIGIT_NEW_CONTACT");
                nombre_chiffre_ancien = ancien == null ? 0 : int.Parse(ancien.valeur);
                nombre_chiffre_nouveau = nouveau == null ? 0 : int.Parse(nouveau.valeur);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Opens the chosen port without sending anything and starts reading the phone's answers.
        /// </summary>
        private void btn_connexion_Click(object sender, EventArgs e)
        {
            try
            {
                currentSerialPort = SerialPortManager.OpenPort(SerialPortManager.SetAppropriateProperties(cmb_port.Text), string.Empty);
                availablePort = true;
                lbl_statut.Text = "Portable connecté sur le port " + currentSerialPort.PortName;
                timer_lecture.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads what the phone sent since the last tick, line by line. A new migration screen in
        /// Tag starts a new reading; once that screen writes with AT+CPBW, the answers are only
        /// acknowledgements and are dropped. A port error stops the reading.
        /// </summary>
        private void timer_lecture_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.Tag as UC_Migration != uc_lecture)
                {
                    uc_lecture = this.Tag as UC_Migration;
                    etape_lecture = null;
                    reponse_port = string.Empty;
                    contacts_lus = new List<Contacts>();
                }

                if (!currentSerialPort.IsOpen || currentSerialPort.BytesToRead == 0)
                    return;

                reponse_port += currentSerialPort.ReadExisting();
                if (uc_lecture == null || uc_lecture.isThreadWritingPort || etape_lecture == "FIN")
                {
                    reponse_port = string.Empty;
                    return;
                }

                int fin_ligne;
                while ((fin_ligne = reponse_port.IndexOf('\n')) >= 0)
                {
                    string ligne = reponse_port.Substring(0, fin_ligne).Trim();
                    reponse_port = reponse_port.Substring(fin_ligne + 1);
                    LireReponse(ligne);
                }
            }
            catch (Exception ex)
            {
                etape_lecture = "FIN";
                timer_lecture.Stop();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each OK moves the reading one step on: after the phonebook selection it asks the size,
        /// after the size it reads slots 1 to the size, and after the entries it fills the grid.
        /// </summary>
        private void LireReponse(string pLigne)
        {
            // +CPBS: "SM",utilisés,total
            if (pLigne.StartsWith("+CPBS:"))
            {
                uc_lecture.maxStorageIndex = int.Parse(pLigne.Split(',')[2].Trim());
            }
            // +CPBR: index,"numero",type,"libelle"
            else if (pLigne.StartsWith("+CPBR:"))
            {
                string[] valeurs = pLigne.Substring(6).Split(new[] { ',' }, 4);
                string libelle = valeurs[3].Trim().Trim('"');
                contacts_lus.Add(new Contacts { index_contact = valeurs[0].Trim(), libelle_contact = libelle, libelle_contact_display = libelle, numero_telephones = new List<string> { valeurs[1].Trim().Trim('"') }, statut_conversion = "Non mis à jour" });
            }
            else if (pLigne == "OK" && etape_lecture == null)
            {
                etape_lecture = "CPBS";
                SerialPortManager.OpenPort(currentSerialPort, "AT+CPBS?");
            }
            else if (pLigne == "OK" && etape_lecture == "CPBS")
            {
                etape_lecture = "CPBR";
                SerialPortManager.OpenPort(currentSerialPort, "AT+CPBR=1," + uc_lecture.maxStorageIndex);
            }
            else if (pLigne == "OK" && etape_lecture == "CPBR")
            {
                etape_lecture = "FIN";
                uc_lecture.FillGridContact(GetContactsEligibles(contacts_lus));
            }
            else if (pLigne.Contains("ERROR"))
            {
                etape_lecture = "FIN";
                MessageBox.Show("Le portable a refusé la lecture des contacts : " + pLigne);
            }
        }

        /// <summary>
        /// Returns one eligible contact for each number of the raw contacts that a prefix rule
        /// converts, with its converted number, nature, operator and international flag; the
        /// number itself is kept as it was read, so the update can find it again.
        /// </summary>
        public List<Contacts> GetContactsEligibles(List<Contacts> pContacts)
        {
            try
            {
                var contacts_eligibles = new List<Contacts>();
                foreach (var contact in pContacts)
                {
                    foreach (var numero in contact.numero_telephones ?? new List<string>())
                    {
                        var eligible = ConvertirNumero(numero);
                        if (eligible == null)
                            continue;

                        eligible.libelle_contact = contact.libelle_contact;
                        eligible.libelle_contact_display = contact.libelle_contact_display;
                        eligible.index_contact = contact.index_contact;
                        eligible.statut_conversion = contact.statut_conversion;
                        eligible.code_type_stockage = type_stockage;
                        contacts_eligibles.Add(eligible);
                    }
                }
                return contacts_eligibles;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Migration: an 8-digit local number starting with one of a rule's existing prefixes gets
        /// the rule's new prefix, e.g. +22507123456 gives +2250707123456. Rollback: a 10-digit
        /// local number starting with a rule's new prefix loses it when what is left is one of the
        /// rule's 8-digit numbers. The indicatif, if any, is kept. Null when no rule applies.
        /// </summary>
        private Contacts ConvertirNumero(string pNumero)
        {
            if (string.IsNullOrEmpty(pNumero) || glb_prefixe_telecom == null)
                return null;

            string indicatif = ContactManager.GetContactIndicatif(pNumero, glb_indicatifs);
            string numero_reel = ContactManager.GetRealNumber(pNumero, glb_indicatifs);
            if (numero_reel == null)
                return null;

            foreach (var prefixe in glb_prefixe_telecom)
            {
                string numero_converti = null;
                var prefixes_existants = (prefixe.prefix_existant ?? string.Empty).Split(',').ToList();

                if (nature_migration == "LORMEREL_MIGRATION")
                {
                    string numero = ContactManager.GetRealNumberMigration(numero_reel, nombre_chiffre_ancien, prefixes_existants);
                    if (numero != null)
                        numero_converti = ContactManager.ConvertLocalTelecomNumberMigration(numero, prefixe.prefix_migration, indicatif);
                }

                if (nature_migration == "LORMEREL_ROLLBACK_MIGRATION" && numero_reel.Length == nombre_chiffre_nouveau)
                {
                    string numero = ContactManager.GetRealNumberRollBackMigration(numero_reel, nombre_chiffre_ancien, new List<string> { prefixe.prefix_migration });
                    if (numero != null && ContactManager.GetRealNumberMigration(numero, nombre_chiffre_ancien, prefixes_existants) != null)
                        numero_converti = ContactManager.ConvertLocalTelecomNumberRollBackMigration(numero, indicatif);
                }

                if (numero_converti != null)
                {
                    return new Contacts
                    {
                        numero_telephone = pNumero,
                        real_number = numero_reel,
                        convert_number = numero_converti,
                        type_contact = prefixe.code_type_forfait,
                        code_telecom = prefixe.code_telecom,
                        is_numero_international = ContactManager.IsInternationalNumber(pNumero, glb_indicatifs)
                    };
                }
            }
            return null;
        }

        /// <summary>
        /// Reports the processed contacts to the web API as one MigrationContact signed by the
        /// connected agent, with one InfoContactMigration per contact.
        /// </summary>
        public void sendContactTraite(List<Contacts> pContacts)
        {
            try
            {
                var migration = new MigrationContact
                {
                    statut = true,
                    date_creation = DateTime.Now,
                    login_agent = glb_user.login,
                    nom_agent = glb_user.nom,
                    prenom_agent = glb_user.prenoms,
                    profil_agent = glb_user.profil,
                    nature_migration = nature_migration,
                    InfoContactMigrations = pContacts.Select(c => new InfoContactMigration
                    {
                        statut = true,
                        date_creation = DateTime.Now,
                        contact_cible = c.convert_number,
                        code_telecom = c.code_telecom,
                        code_type_forfait = c.type_contact,
                        type_stockage = type_stockage
                    }).ToList()
                };

                WebServiceManager<MigrationContact>.PostData(ContactManager.GetApiUriBase(), Constances.apiMigrationContactEndPoint + "create", migration);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
