/*
 * Runs LORMEREL as its user does: the program's entry point on its own STA thread, and each step
 * (typing, clicking, double-clicking a menu node, answering a message box or the file dialog) sent
 * to that thread, where the forms, modal ones included, pump their messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORMEREL.Tests
{
    public sealed class Programme : IDisposable
    {
        readonly Thread ui;
        /// <summary>
        /// A control of the UI thread that outlives the program's windows, to reach that thread.
        /// </summary>
        readonly Control relais;

        public Programme()
        {
            ui = new Thread(() => typeof(Frm_Connexion).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Attendre(() => Application.OpenForms.OfType<Frm_Connexion>().Any(f => f.IsHandleCreated), "la fenêtre de connexion");
            // Mono sends what follows an await on any UI thread through one control, made on the
            // first of them; each run of the program gets its own, as in a process of its own.
            relais = (Control)Application.OpenForms.OfType<Frm_Connexion>().First().Invoke((Func<Control>)(() =>
            {
                var controle = new Control();
                controle.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, controle);
                return controle;
            }));
        }

        public T Sur<T>(Func<T> pAction) => (T)relais.Invoke(pAction);

        /// <summary>
        /// For a step that opens a modal window, which keeps the UI thread until it closes.
        /// </summary>
        public void Lancer(Action pAction) => relais.BeginInvoke(pAction);

        /// <summary>
        /// A control of the open forms, the newest form first; call it on the UI thread.
        /// </summary>
        public static T Trouver<T>(string pNom) where T : Control =>
            Application.OpenForms.Cast<Form>().Reverse().SelectMany(f => f.Controls.Find(pNom, true)).OfType<T>().FirstOrDefault();

        public T Controle<T>(string pNom) where T : Control => Sur(() => Trouver<T>(pNom));

        public Form1 Principale => Sur(() => Application.OpenForms.OfType<Form1>().FirstOrDefault());

        /// <summary>
        /// Clicks the button once it is shown: a screen built behind a message box comes after it.
        /// </summary>
        public void Cliquer(string pBouton)
        {
            Attendre(() => Controle<Button>(pBouton)?.Visible == true, pBouton);
            Lancer(() => Trouver<Button>(pBouton).PerformClick());
        }

        public void SeConnecter(string pLogin = "lormerel", string pMotDePasse = "lanmedor")
        {
            Sur(() => Trouver<TextBox>("txt_login").Text = pLogin);
            Sur(() => Trouver<TextBox>("txt_password").Text = pMotDePasse);
            Cliquer("btn_authente");
        }

        /// <summary>
        /// Double-clicks the node of Form1's menu that carries this tag.
        /// </summary>
        public void Ouvrir(string pTag)
        {
            Attendre(() => Principale != null, "la fenêtre principale");
            Lancer(() =>
            {
                var menu = Trouver<TreeView>("menu_tab");
                // Mono's TreeView can wait forever for an X event when it scrolls to expand the
                // node's parent; inside an update it redraws instead.
                menu.BeginUpdate();
                menu.SelectedNode = Noeuds(menu.Nodes).First(n => (n.Tag as string) == pTag);
                menu.EndUpdate();
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { EventArgs.Empty });
            });
        }

        /// <summary>
        /// Opens the connection screen and connects the phone stand-in's port.
        /// </summary>
        public void ConnecterTelephone()
        {
            Ouvrir("UC_ConnexionMobile");
            Attendre(() => Controle<ComboBox>("cmb_port") != null, "l'écran de connexion");
            Sur(() => Trouver<ComboBox>("cmb_port").SelectedItem = StandIn.Port);
            Cliquer("btn_connexion");
            Attendre(() => Controle<Label>("lbl_statut").Text.EndsWith(StandIn.Port), "la connexion");
        }

        static IEnumerable<TreeNode> Noeuds(TreeNodeCollection pNoeuds) =>
            pNoeuds.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Noeuds(n.Nodes)));

        /// <summary>
        /// Waits for the next message box, closes it and returns its text.
        /// </summary>
        public string Message()
        {
            string texte = null;
            Attendre(() => Sur(() =>
            {
                var boite = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (boite == null)
                    return false;
                texte = (string)boite.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(boite);
                boite.Close();
                return true;
            }), "un message");
            return texte;
        }

        /// <summary>
        /// Types the path in the open file dialog and presses its Open button.
        /// </summary>
        public void ChoisirFichier(string pChemin)
        {
            Attendre(() => Sur(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "DialogForm")), "le choix du fichier");
            Lancer(() =>
            {
                var dialogue = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "DialogForm");
                var controles = Tous(dialogue).ToList();
                controles.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pChemin;
                controles.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
            });
        }

        static IEnumerable<Control> Tous(Control pControle) =>
            pControle.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Tous(c)));

        /// <summary>
        /// The contact grid once it holds rows: the name, number and converted number of each.
        /// </summary>
        public List<string[]> Grille()
        {
            Attendre(() => Sur(() => Trouver<DataGridView>("datagrid_contact")?.Rows.Count > 0), "les contacts");
            return Sur(() => Trouver<DataGridView>("datagrid_contact").Rows.Cast<DataGridViewRow>()
                .Select(r => new[] { r.Cells[1].Value.ToString(), r.Cells[2].Value.ToString(), r.Cells[3].Value.ToString() }).ToList());
        }

        public void CocherTout() => Sur(() =>
        {
            foreach (DataGridViewRow ligne in Trouver<DataGridView>("datagrid_contact").Rows)
                ligne.Cells["chk"].Value = true;
            return true;
        });

        public static void Attendre(Func<bool> pCondition, string pQuoi)
        {
            for (var debut = DateTime.Now; DateTime.Now - debut < TimeSpan.FromSeconds(60); Thread.Sleep(100))
            {
                try
                {
                    if (pCondition())
                        return;
                }
                catch (InvalidOperationException) { }
            }
            throw new TimeoutException("Attente de " + pQuoi);
        }

        public void Dispose()
        {
            // The program's process ends with it and closes the phone's port; this one goes on.
            Sur(() =>
            {
                foreach (var principale in Application.OpenForms.OfType<Form1>())
                    (typeof(Form1).GetField("usercontrol", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principale) as UC_ConnexionMobile)?.currentSerialPort?.Close();
                Application.Exit();
                return true;
            });
            // Under Mono, Application.Exit and the log-out end the innermost message loop only: the
            // sign-in form's one goes on with no window until a quit message reaches it.
            var msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            var poster = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage",
                BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            for (var essai = 0; essai < 10 && !ui.Join(1000); essai++)
                Lancer(() => poster.Invoke(null, new object[] { relais.Handle, Enum.ToObject(msg, 0x12), IntPtr.Zero, IntPtr.Zero }));
        }
    }
}
