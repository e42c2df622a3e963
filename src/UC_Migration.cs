/*
 * Converts phone contacts between number forms for three sources, chosen by the ucExec mode
 * string: SIM storage, phone memory, or a vCard file. The constructors store the port, mode and
 * parameter list, then call InitExtraction. For SIM and ME it selects phonebook storage with
 * AT+CPBS; for VCF it parses the chosen file into glb_raw_contacts and shows the eligible contacts
 * that glb_ucMobile.GetContactsEligibles returns. FillGridContact binds those contacts to a grid
 * with a tick column and a header checkbox. btn_migration_Click matches each ticked row back to
 * contactEligible by its converted number. It then writes that number to the phone with AT+CPBW,
 * or swaps it into the raw vCard lines and saves a new file on the desktop.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.IO;
using RestSharp;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Thought.vCards;

namespace LORMEREL
{
    public partial class UC_Migration : UserControl
    {
        /// <summary>
        /// Port that receives the AT commands; it comes from the constructor argument or from
        /// uc_mobile.currentSerialPort.
        /// </summary>
        SerialPort serialPort;
        /// <summary>
        /// Null unless the UC_ConnexionMobile constructor ran. It supplies type_stockage,
        /// GetContactsEligibles and sendContactTraite, so the VCF path depends on it; without it,
        /// the update button takes the storage type from ucExec.
        /// </summary>
        UC_ConnexionMobile glb_ucMobile = null;
        /// <summary>
        /// Key/value pairs looked up by cle. They give the grid column headers and the display
        /// labels for each contact's type_contact and code_telecom codes.
        /// </summary>
        public List<ParametreGeneraux> glb_parametres = null;
        public List<RefPrefixeTelecom> glb_prefixe_telecom = null;
        /// <summary>
        /// One of six values compared in this class: MIGRATION_ or ROLLBACK_ followed by SIM, ME or
        /// VCF.
        /// </summary>
        string ucExec = string.Empty;
        public int maxStorageIndex = 0;
        /// <summary>
        /// Counter incremented before each AT+CPBW write, which goes to the contact's own slot. It
        /// is not reset, so a second click continues counting from the last write.
        /// </summary>
        public int nombreEntryStorageIndex = 0;
        /// <summary>
        /// Replaced by a new checkbox each time FillGridContact binds a non-null list.
        /// </summary>
        CheckBox headerCheckBox = null;
        bool isHeaderCheckBoxClicked = false;
        /// <summary>
        /// Contacts currently shown in the grid; rows are matched back to them through
        /// convert_number.
        /// </summary>
        public List<Contacts> contactEligible = null;
        /// <summary>
        /// Set to true before each AT+CPBW write.
        /// </summary>
        public bool isThreadWritingPort = false;
        /// <summary>
        /// Last AT+CPBW command built by btn_migration_Click.
        /// </summary>
        public string commandText = string.Empty;
        List<vCard> glb_cards;
        /// <summary>
        /// Every vCard entry of the opened file in file order, each keeping its original lines. The
        /// update rewrites their numbers, and the save loop writes them back out.
        /// </summary>
        List<Contacts> glb_raw_contacts;
        /// <summary>
        /// Holds the chosen file's path, then its folder, and is finally replaced by the desktop
        /// output path when saving.
        /// </summary>
        string glb_vcf_path = string.Empty;

        public UC_Migration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// glb_ucMobile stays null with this constructor.
        /// </summary>
        public UC_Migration(SerialPort pSerialPort, string pUcExec,List<ParametreGeneraux> parametres, List<RefPrefixeTelecom> prefixe_telecom)
        {
            InitializeComponent();
            serialPort = pSerialPort;
            ucExec = pUcExec;
            glb_parametres = parametres;
            glb_prefixe_telecom = prefixe_telecom;
            // Runs before the control is shown, so for VCF modes the file dialog opens during
            // construction.
            InitExtraction();
        }

        public UC_Migration(UC_ConnexionMobile uc_mobile, string pUcExec, List<ParametreGeneraux> parametres, List<RefPrefixeTelecom> prefixe_telecom)
        {
            InitializeComponent();
            glb_ucMobile = uc_mobile;
            ucExec = pUcExec;
            // The port is taken from the mobile connection control rather than passed in.
            serialPort = uc_mobile.currentSerialPort;
            glb_parametres = parametres;
            glb_prefixe_telecom = prefixe_telecom;
            InitExtraction();
        }

        /// <summary>
        /// Picks the data source from ucExec. SIM/ME modes send a storage-selection command and set
        /// the button caption; VCF modes read a user-chosen file and fill the grid. The MIGRATION
        /// or ROLLBACK part of the mode only changes the caption here.
        /// </summary>
        public void InitExtraction()
        {
            try
            {
                if (ucExec == "MIGRATION_SIM" || ucExec == "ROLLBACK_SIM")
                {
                    // Initialiser le stockage de type SIM
                    SerialPortManager.OpenPort(serialPort, "AT+CPBS=\"SM\"");
                    // MIGRATION modes convert toward 10 digits; ROLLBACK modes go back to 8
                    // digits.
                    if (ucExec == "MIGRATION_SIM")
                        btn_migration.Text = "Conversion à 10 chiffres";
                    if (ucExec == "ROLLBACK_SIM")
                        btn_migration.Text = "Retour à 08 chiffres";
                }

                if (ucExec == "MIGRATION_ME" || ucExec == "ROLLBACK_ME")
                {
                    // Initialiser le stockage de type ME
                    SerialPortManager.OpenPort(serialPort, "AT+CPBS=\"ME\"");
                    if (ucExec == "MIGRATION_ME")
                        btn_migration.Text = "Conversion à 10 chiffres";
                    if (ucExec == "ROLLBACK_ME")
                        btn_migration.Text = "Retour à 08 chiffres";
                }

                // Parcourir le fichier VCF
                if (ucExec == "MIGRATION_VCF" || ucExec == "ROLLBACK_VCF")
                {
                    if (ucExec == "MIGRATION_VCF")
                        btn_migration.Text = "Conversion à 10 chiffres";
                    if (ucExec == "ROLLBACK_VCF")
                        btn_migration.Text = "Retour à 08 chiffres";

                    // Parcourir le fichier vcf
                    OpenFileDialog browseVCfFile = new OpenFileDialog
                    {
                        Title = "Browse VCF File",
                        CheckFileExists = true,
                        CheckPathExists = true,
                        Filter = "txt files (*.vcf)|*.vcf",
                        FilterIndex = 2,
                        ReadOnlyChecked = true,
                        ShowReadOnly = true
                    };

                    // Cancelling leaves glb_raw_contacts null and the grid empty.
                    if (browseVCfFile.ShowDialog() == DialogResult.OK)
                    {
                        // Lecture du fichier
                        glb_vcf_path = browseVCfFile.FileName;
                        var raw_vcf_contacts = getRawContactsList(browseVCfFile.FileName);
                        glb_raw_contacts = raw_vcf_contacts;
                        glb_vcf_path = Path.GetDirectoryName(glb_vcf_path);
                        if (raw_vcf_contacts != null)
                        {
                            // Eligibility and converted numbers come from
                            // glb_ucMobile.GetContactsEligibles, so this path needs the
                            // constructor that takes a UC_ConnexionMobile.
                            FillGridContact(glb_ucMobile.GetContactsEligibles(raw_vcf_contacts));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here, including port and file errors, propagate out of the constructor.
                throw ex;
            }
        }

        

        /// <summary>
        /// Overlays an 18x18 checkbox on the grid header at a fixed point. Worked: (42,1) shifted
        /// by (8,2) gives (50,3) in the grid's client area; it is not computed from the chk
        /// column's bounds. The first Size is overridden by the second.
        /// </summary>
        private void AddHeaderCheckBox()
        {
            try
            {
                // The previous checkbox, if any, is disposed, which also removes it from the grid.
                this.headerCheckBox?.Dispose();
                this.headerCheckBox = new System.Windows.Forms.CheckBox();
                this.headerCheckBox.Size = new System.Drawing.Size(15, 15);
                System.Drawing.Point headerCellLocation = new System.Drawing.Point(42, 1);
                this.headerCheckBox.Location = new System.Drawing.Point(headerCellLocation.X + 8, headerCellLocation.Y + 2);

                this.headerCheckBox.BackColor = System.Drawing.Color.White;
                this.headerCheckBox.Size = new System.Drawing.Size(18, 18);
                // Adding it as a child of the grid makes it draw over the header row.
                this.datagrid_contact.Controls.Add(this.headerCheckBox);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the header checkbox state into the "chk" cell of every row. The column must
        /// exist, which FillGridContact guarantees.
        /// </summary>
        private void HeaderCheckBoxClick(CheckBox HCheckBox)
        {
            try
            {
                isHeaderCheckBoxClicked = true;

                foreach (DataGridViewRow Row in datagrid_contact.Rows)
                {
                    Row.Cells["chk"].Value = HCheckBox.Checked;
                    // RefreshEdit makes a cell that is currently being edited show the new value
                    // instead of its pending edit.
                    datagrid_contact.RefreshEdit();

                    isHeaderCheckBoxClicked = false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Attached in FillGridContact; errors are shown in a message box instead of escaping the
        /// event.
        /// </summary>
        private void HeaderCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                HeaderCheckBoxClick((CheckBox)sender);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds a DataTable from pContacts and binds it. The unbound "chk" column stays at
        /// index 0, and the table's columns are generated after it. Cell indexes are therefore 0
        /// tick, 1 name, 2 original number, 3 converted number, 4 nature, 5 operator, 6 status;
        /// btn_migration_Click reads Cells[3] relying on this layout.
        /// </summary>
        public void FillGridContact(List<Contacts> pContacts)
        {
            try
            {
                contactEligible = pContacts;

                // The tick column is created only on the first fill, so refills after an update
                // reuse it.
                if (datagrid_contact.Columns.Count == 0)
                {
                    DataGridViewCheckBoxColumn chkCol = new DataGridViewCheckBoxColumn();
                    chkCol.HeaderText = "";
                    chkCol.Width = 30;
                    chkCol.Name = "chk";
                    // Ajouter les nouvelles colonnes
                    datagrid_contact.Columns.Insert(0, chkCol);
                }

                // Rcuperer la liste des noms des colonnes
                var libelle_contact = glb_parametres.FirstOrDefault(d => d.cle == "LIBELLE_CONTACT");
                // Headers come from glb_parametres; a missing key yields an empty header name.
                var numero_contact_8_chiffre = glb_parametres.FirstOrDefault(d => d.cle == "NUMERO_CONTACT_8_CHIFFRE");
                var numero_contact_10_chiffre = glb_parametres.FirstOrDefault(d => d.cle == "NUMERO_CONTACT_10_CHIFFRE");
                var nature_numero = glb_parametres.FirstOrDefault(d => d.cle == "NATURE_NUMERO");
                var operateur = glb_parametres.FirstOrDefault(d => d.cle == "OPERATEUR");
                var statut = glb_parametres.FirstOrDefault(d => d.cle == "STATUT");
                string libelle = libelle_contact == null ? string.Empty : libelle_contact.valeur;
                string col_8_chiffre = numero_contact_8_chiffre == null ? string.Empty : numero_contact_8_chiffre.valeur;
                string col_10_chiffre = numero_contact_10_chiffre == null ? string.Empty : numero_contact_10_chiffre.valeur;
                string col_nature_numero = nature_numero == null ? string.Empty : nature_numero.valeur;
                string col_operateur = operateur == null ? string.Empty : operateur.valeur;
                string col_statut = statut == null ? string.Empty : statut.valeur;

                // Creer la dataTable
                DataTable dt = new DataTable();
                DataColumn column_8_chiffre = null;
                DataColumn column_10_chiffre = null;
                // For MIGRATION modes, the column holding the original number gets the 8-digit
                // header and the converted column gets the 10-digit one. For ROLLBACK modes the
                // headers are swapped: the original-number column is headed with the 10-digit
                // label.
                if (ucExec.Equals("MIGRATION_SIM") || ucExec.Equals("MIGRATION_ME") || ucExec.Equals("MIGRATION_VCF"))
                {
                    column_8_chiffre = new DataColumn
                    {
                        Caption = col_8_chiffre,
                        ColumnName = col_8_chiffre,
                    };

                    column_10_chiffre = new DataColumn
                    {
                        Caption = col_10_chiffre,
                        ColumnName = col_10_chiffre,
                    };

                }
                if (ucExec.Equals("ROLLBACK_SIM") || ucExec.Equals("ROLLBACK_ME") || ucExec.Equals("ROLLBACK_VCF"))
                {
                    column_8_chiffre = new DataColumn
                    {
                        Caption = col_10_chiffre,
                        ColumnName = col_10_chiffre,
                    };

                    column_10_chiffre = new DataColumn
                    {
                        Caption = col_8_chiffre,
                        ColumnName = col_8_chiffre,
                    };

                }

                DataColumn column_libelle = new DataColumn
                {
                    Caption = libelle,
                    ColumnName = libelle,
                };

                DataColumn column_nature_numero = new DataColumn
                {
                    Caption = col_nature_numero,
                    ColumnName = col_nature_numero,
                };

                DataColumn column_operateur = new DataColumn
                {
                    Caption = col_operateur,
                    ColumnName = col_operateur,
                };

                DataColumn column_statut = new DataColumn
                {
                    Caption = col_statut,
                    ColumnName = col_statut,
                };

                // Ajouter colonnes à la dataTable
                dt.Columns.Add(column_libelle);
                dt.Columns.Add(column_8_chiffre);
                dt.Columns.Add(column_10_chiffre);
                dt.Columns.Add(column_nature_numero);
                dt.Columns.Add(column_operateur);
                dt.Columns.Add(column_statut);

                if (pContacts != null)
                {
                    foreach (var item in pContacts)
                    {

                        // Recuperer le type de prefixe telecom
                        var pref = glb_parametres.FirstOrDefault(d => d.cle == item.type_contact);
                        var opera = glb_parametres.FirstOrDefault(d => d.cle == item.code_telecom);

                        // Positional row: name, original number, converted number, nature label,
                        // operator label, conversion status.
                        String[] rowByCols = { item.libelle_contact_display, item.numero_telephone, item.convert_number, pref == null ? string.Empty : pref.valeur, opera == null ? string.Empty : opera.valeur, item.statut_conversion };

                        dt.Rows.Add(rowByCols);
                    }

                    // Binding happens only for a non-null list; a null list leaves the previous
                    // binding in place.
                    datagrid_contact.DataSource = dt;
                    datagrid_contact.Refresh();

                    // Each bind replaces the header checkbox and wires its click handler.
                    AddHeaderCheckBox();
                    headerCheckBox.MouseClick += new MouseEventHandler(HeaderCheckBox_MouseClick);
                }

                // Reached for both a null and an empty list, after any binding.
                if (contactEligible == null || contactEligible.Count == 0)
                    MessageBox.Show("Aucun contact éligible retrouvé");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Sets the title from ucExec; any other value keeps the designer text "Migration".
        /// </summary>
        private void UC_Migration_Load(object sender, EventArgs e)
        {
            try
            {
                if (ucExec.Equals("MIGRATION_SIM"))
                {
                    title_migration.Text = "Migration des contacts de la carte SIM";
                }
                if (ucExec.Equals("MIGRATION_ME"))
                {
                    title_migration.Text = "Migration des contacts du repertoire téléphone";
                }
                if (ucExec.Equals("ROLLBACK_SIM"))
                {
                    title_migration.Text = "Annulation de la migration des contacts de la carte SIM";
                }
                if (ucExec.Equals("ROLLBACK_ME"))
                {
                    title_migration.Text = "Annulation de la migration des contacts du repertoire téléphone";
                }
                if (ucExec.Equals("MIGRATION_VCF"))
                {
                    title_migration.Text = "Migration des contacts à partir du fichier VCF";
                }
                if (ucExec.Equals("ROLLBACK_VCF"))
                {
                    title_migration.Text = "Annulation de la migration à partir du fichier VCF";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Processes every ticked row. For SIM/ME storage (taken from glb_ucMobile.type_stockage,
        /// or from ucExec without it) it writes each contact's converted number to its own
        /// phonebook slot. For VCF it rewrites matching numbers in glb_raw_contacts, refreshes
        /// statuses, then writes the whole file. The button is disabled during the run and
        /// re-enabled on success or failure.
        /// </summary>
        private void btn_migration_Click(object sender, EventArgs e)
        {
            try
            {
                btn_migration.Enabled = false;
                lbl_message.Visible = true;
                var has_contact_selected = false;
                lbl_message.Text = "La migration est en cours de traitement.Veuillez patienter svp!";
                List<Contacts> glb_contacts_traite = new List<Contacts>();
                // Without the mobile connection control, the storage is the part of ucExec after
                // MIGRATION_ or ROLLBACK_.
                string type_stockage = glb_ucMobile == null ? ucExec.Substring(ucExec.IndexOf('_') + 1) : glb_ucMobile.type_stockage;

                // Scans every row, including rows that are not visible.
                for (int i = 0; i <= datagrid_contact.RowCount - 1; i++)
                {
                    // Convert.ToBoolean turns a null cell value into false, so rows that were
                    // never ticked are skipped.
                    if (Convert.ToBoolean(datagrid_contact.Rows[i].Cells["chk"].Value))
                    {
                        has_contact_selected = true;
                        // Index 3 is the converted-number column in the layout built by
                        // FillGridContact.
                        var numero_telephone_a_convertis = datagrid_contact.Rows[i].Cells[3].Value.ToString();
                        if (contactEligible != null)
                        {
                            // The first eligible contact with the same converted number is used,
                            // so duplicates of a converted number always resolve to the same
                            // contact.
                            var contact = contactEligible.Where(c => c.convert_number == numero_telephone_a_convertis).FirstOrDefault();
                            if (contact != null)
                            {
                                glb_contacts_traite.Add(contact);
                                if (type_stockage == "SIM" || type_stockage == "ME")
                                {
                                    // Ecrire dans la carte SIM le libelle du contact avec le nouveau numero de telephone
                                    isThreadWritingPort = true;
                                    nombreEntryStorageIndex++;

                                    // Runs on the UI thread, so each selected contact blocks the
                                    // form for 5 seconds; 4 ticked contacts wait 20 seconds in
                                    // total.
                                    Thread.Sleep(5000);

                                    // Double quotes are stripped because the name is itself
                                    // wrapped in quotes in the AT command.
                                    string libelle_commande = (contact.libelle_contact ?? string.Empty).Replace("\"", string.Empty);
                                    // Type 145 marks an international-format number and 129 an
                                    // unknown/national one. Worked: slot 3, number 0700000000, not
                                    // international, gives AT+CPBW=3,"0700000000",129,"name".
                                    if (contact.is_numero_international)
                                        commandText = "AT+CPBW=" + contact.index_contact + ",\"" + numero_telephone_a_convertis + "\",145,\"" + libelle_commande + "\"";
                                    else
                                        commandText = "AT+CPBW=" + contact.index_contact + ",\"" + numero_telephone_a_convertis + "\",129,\"" + libelle_commande + "\"";

                                    SerialPortManager.OpenPort(serialPort, commandText);
                                }
                                // Every raw vCard contact is scanned, so the original number is
                                // replaced in all contacts that carry it, not just one. Other
                                // numbers are kept in their original order.
                                if (type_stockage == "VCF")
                                {

                                    foreach (var item in glb_raw_contacts)
                                    {
                                        // itérer sur les numeros du contact
                                        var numbers_assembled = new List<string>();
                                        if (item.numero_telephones != null)
                                        {
                                            foreach (var item2 in item.numero_telephones)
                                            {
                                                // comparer a votre numero VCF a votre contact tiré dans la base PNN
                                                if ((item2 == contact.numero_telephone))
                                                    numbers_assembled.Add(numero_telephone_a_convertis);
                                                else
                                                    numbers_assembled.Add(item2);
                                            }
                                        }
                                        // The rebuilt list replaces the old one; a contact that
                                        // had no numbers ends up with an empty list.
                                        item.numero_telephones = numbers_assembled;
                                    }
                                }
                            }
                        }
                    }
                }

                // Saving happens for VCF storage even when no row was ticked; the file is then
                // written with unchanged numbers.
                if (type_stockage == "VCF")
                {
                    // Ecriture du fichier VCF si des contacts ont ete traités
                    if (glb_contacts_traite != null && glb_contacts_traite.Count > 0)
                    {
                        // Marks as "Mis à jour" every eligible contact whose converted number was
                        // processed, rebinds the grid (which clears the ticks), and passes the
                        // processed list to the mobile control.
                        foreach (var contactEligibleItem in contactEligible)
                        {
                            foreach (var item in glb_contacts_traite)
                            {
                                if (contactEligibleItem.convert_number == item.convert_number)
                                {
                                    contactEligibleItem.statut_conversion = "Mis à jour";
                                }
                            }
                        }
                        FillGridContact(contactEligible);

                        glb_ucMobile.sendContactTraite(glb_contacts_traite);
                    }

                    // Output goes to the desktop as contacts-10.vcf for MIGRATION or
                    // contacts-08.vcf for ROLLBACK, overwriting any existing file.
                    glb_vcf_path = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

                    if (ucExec.Equals("MIGRATION_VCF"))
                        glb_vcf_path = Path.Combine(glb_vcf_path, "contacts-10.vcf");
                    if (ucExec.Equals("ROLLBACK_VCF"))
                        glb_vcf_path = Path.Combine(glb_vcf_path, "contacts-08.vcf");

                    // Writes each contact's original lines in order. Each line containing "TEL;"
                    // keeps its text before the first colon and receives the contact's next
                    // number. The same "TEL;" test built numero_telephones in getRawContactsList,
                    // so the two sequences line up. Worked: "TEL;CELL:07 00" becomes "TEL;CELL:"
                    // followed by the stored number.
                    using (var file = new System.IO.StreamWriter(glb_vcf_path, false))
                    {
                        foreach (var m_contact in glb_raw_contacts)
                        {
                            // Reset per contact, because numero_telephones is per contact.
                            int countIndice = 0;
                            if (m_contact.linesVCF != null)
                            {
                                foreach (var m_contact_lines in m_contact.linesVCF)
                                {
                                    var text_line = m_contact_lines;
                                    if (!string.IsNullOrEmpty(m_contact_lines) && m_contact_lines.Contains("TEL;"))
                                    {
                                        text_line = m_contact_lines.Split(':')[0] + ":" + m_contact.numero_telephones[countIndice];
                                        countIndice++;
                                    }
                                    
                                    file.WriteLine(text_line);
                                }
                            }
                        }
                    }

                }

                btn_migration.Enabled = true;
                lbl_message.Visible = false;

                // Example summary: 3 processed out of 10 eligible shows "3 contact(s) traité(s) /
                // 10".
                if (has_contact_selected)
                {
                    MessageBox.Show("Fin du traitement de mise à jour" + Environment.NewLine + glb_contacts_traite.Count + " contact(s) traité(s) / " + contactEligible.Count);
                }
                else
                    MessageBox.Show("Aucun contact n'a été sélectionné pour mise à jour");
            }
            catch (Exception ex)
            {
                btn_migration.Enabled = true;
                lbl_message.Visible = false;
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds Thought.vCards vCard objects from one reader, repeating until the stream reaches
        /// its end.
        /// </summary>
        private List<vCard> vCardInfos(string path)
        {
            try
            {
                List<vCard> cards = new List<vCard>();

                using (var stream = new StreamReader(path))
                {
                    while (!stream.EndOfStream)
                    {
                        cards.Add(new vCard(stream));
                    }

                }
                return cards;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Splits a .vcf file into raw contacts by scanning lines. A line containing "BEGIN:"
        /// starts a contact, and every line, including BEGIN and END, is stored in linesVCF. A line
        /// starting with "END:" closes the contact and adds it. Names come from FN:, falling
        /// back to N:; numbers come from TEL; lines.
        /// </summary>
        private List<Contacts> getRawContactsList(string path)
        {
            var vCardFiles = new List<Contacts>();

            try
            {
                string[] lines = File.ReadAllLines(path);
                var isVCardBegin = false;
                var isVCardEnd = false;
                var numberInList = false;
                var currentName = string.Empty;
                Contacts current_contact = null;
                if (lines != null)
                {
                    for (int i = 0; i < lines.Length; i++)
                    {
                        var line = lines[i];
                        // A new BEGIN discards any contact still open, so an entry without an END
                        // line is dropped.
                        if (!string.IsNullOrEmpty(line) && line.Contains("BEGIN:"))
                        {
                            isVCardBegin = true;
                            current_contact = new Contacts();
                            current_contact.statut_conversion = "Non mis à jour";
                            current_contact.linesVCF = new List<string>();
                        }

                        // Lines outside a BEGIN/END pair go to a placeholder contact that the next
                        // BEGIN replaces, or that is never added if no END follows.
                        if (current_contact == null)
                            current_contact = new Contacts();

                        if (current_contact.linesVCF == null)
                            current_contact.linesVCF = new List<string>();

                        current_contact.linesVCF.Add(line);

                        if (!string.IsNullOrEmpty(line) && line.StartsWith("END:"))
                        {
                            isVCardEnd = true;
                            isVCardBegin = false;
                            vCardFiles.Add(current_contact);
                            current_contact = null;
                            currentName = string.Empty;
                        }
                        else
                        {
                            // Takes the text between the first and second colon. Blank values
                            // (empty, one or two spaces) fall back to currentName from an earlier
                            // N: line.
                            if (!string.IsNullOrEmpty(line) && line.Contains("FN:"))
                            {
                                current_contact.libelle_contact = line.Split(':')[1];
                                current_contact.libelle_contact_display = line.Split(':')[1];
                                if (string.IsNullOrEmpty(current_contact.libelle_contact) || current_contact.libelle_contact.Equals("") || current_contact.libelle_contact.Equals(" ") || current_contact.libelle_contact.Equals("  "))
                                {
                                    current_contact.libelle_contact = currentName;
                                    current_contact.libelle_contact_display = currentName;
                                }

                            }

                            // Only an N: line sets currentName. Worked: "N:Last;First" gives
                            // currentName "Last".
                            if (!string.IsNullOrEmpty(line) && line.StartsWith("N:"))
                            {
                                currentName = line.Split(':')[1];
                                if (!string.IsNullOrEmpty(currentName) && currentName.Contains(';'))
                                {
                                    currentName = currentName.Split(';')[0];
                                }
                            }
                            // One entry per TEL; line in file order; the value after the first
                            // colon is cleaned by ContactManager.RemoveSpecialChar before storage.
                            if (!string.IsNullOrEmpty(line) && line.Contains("TEL;"))
                            {
                                if (current_contact.numero_telephones == null)
                                    current_contact.numero_telephones = new List<string>();
                                current_contact.numero_telephones.Add(ContactManager.RemoveSpecialChar(line.Split(':')[1]));
                            }
                        }
                        
                    }
                }
                return vCardFiles;
            }
            catch (Exception ex)
            {
                // Read or parse errors propagate to InitExtraction.
                throw ex;
            }
        }
    }
}
