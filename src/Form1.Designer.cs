namespace LORMEREL
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Connexion au mobile");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Contacts du téléphone");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Contacts carte SIM");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("A partir du fichier VCF");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Migration", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4});
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Contacts du téléphone");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Contacts carte SIM");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("A partir du fichier VCF");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Annulation migration", new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Rafraichir les configurations du système");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.layout_panel = new System.Windows.Forms.SplitContainer();
            this.menu_tab = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_info_user = new System.Windows.Forms.Label();
            this.btn_deconnexion = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.layout_panel)).BeginInit();
            this.layout_panel.Panel1.SuspendLayout();
            this.layout_panel.Panel2.SuspendLayout();
            this.layout_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layout_panel
            // 
            this.layout_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layout_panel.Location = new System.Drawing.Point(0, 0);
            this.layout_panel.Name = "layout_panel";
            // 
            // layout_panel.Panel1
            // 
            this.layout_panel.Panel1.Controls.Add(this.menu_tab);
            this.layout_panel.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer1_Panel1_Paint);
            // 
            // layout_panel.Panel2
            // 
            this.layout_panel.Panel2.Controls.Add(this.splitContainer1);
            this.layout_panel.Size = new System.Drawing.Size(843, 306);
            this.layout_panel.SplitterDistance = 224;
            this.layout_panel.TabIndex = 0;
            // 
            // menu_tab
            // 
            this.menu_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menu_tab.Location = new System.Drawing.Point(0, 0);
            this.menu_tab.Name = "menu_tab";
            treeNode1.Name = "Node2";
            treeNode1.Tag = "UC_ConnexionMobile";
            treeNode1.Text = "Connexion au mobile";
            treeNode2.Name = "migration_ME";
            treeNode2.Tag = "MIGRATION_ME";
            treeNode2.Text = "Contacts du téléphone";
            treeNode3.Name = "contactSIM";
            treeNode3.Tag = "MIGRATION_SIM";
            treeNode3.Text = "Contacts carte SIM";
            treeNode4.Name = "Node0";
            treeNode4.Tag = "MIGRATION_VCF";
            treeNode4.Text = "A partir du fichier VCF";
            treeNode5.Name = "Node0";
            treeNode5.Tag = "";
            treeNode5.Text = "Migration";
            treeNode6.Name = "Node2";
            treeNode6.Tag = "ROLLBACK_ME";
            treeNode6.Text = "Contacts du téléphone";
            treeNode7.Name = "Node3";
            treeNode7.Tag = "ROLLBACK_SIM";
            treeNode7.Text = "Contacts carte SIM";
            treeNode8.Name = "Node0";
            treeNode8.Tag = "ROLLBACK_VCF";
            treeNode8.Text = "A partir du fichier VCF";
            treeNode9.Name = "Node0";
            treeNode9.Text = "Annulation migration";
            treeNode10.Name = "mvn";
            treeNode10.Tag = "REFRESH_CONF";
            treeNode10.Text = "Rafraichir les configurations du système";
            this.menu_tab.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode5,
            treeNode9,
            treeNode10});
            this.menu_tab.Size = new System.Drawing.Size(224, 306);
            this.menu_tab.TabIndex = 0;
            this.menu_tab.DoubleClick += new System.EventHandler(this.menu_tab_DoubleClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitContainer1.Panel1.BackgroundImage")));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(615, 306);
            this.splitContainer1.SplitterDistance = 486;
            this.splitContainer1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbl_info_user);
            this.flowLayoutPanel1.Controls.Add(this.btn_deconnexion);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(125, 306);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // lbl_info_user
            // 
            this.lbl_info_user.AutoSize = true;
            this.lbl_info_user.Location = new System.Drawing.Point(3, 0);
            this.lbl_info_user.Name = "lbl_info_user";
            this.lbl_info_user.Size = new System.Drawing.Size(114, 26);
            this.lbl_info_user.TabIndex = 1;
            this.lbl_info_user.Text = "JEAN DUPONT (super admin)";
            // 
            // btn_deconnexion
            // 
            this.btn_deconnexion.BackColor = System.Drawing.Color.Red;
            this.btn_deconnexion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_deconnexion.Location = new System.Drawing.Point(3, 29);
            this.btn_deconnexion.Name = "btn_deconnexion";
            this.btn_deconnexion.Size = new System.Drawing.Size(96, 23);
            this.btn_deconnexion.TabIndex = 0;
            this.btn_deconnexion.Text = "Déconnection";
            this.btn_deconnexion.UseVisualStyleBackColor = false;
            this.btn_deconnexion.Click += new System.EventHandler(this.btn_deconnexion_Click_1);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 306);
            this.Controls.Add(this.layout_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Text = "Migration de contacts";
            this.layout_panel.Panel1.ResumeLayout(false);
            this.layout_panel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layout_panel)).EndInit();
            this.layout_panel.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer layout_panel;
        private System.Windows.Forms.TreeView menu_tab;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btn_deconnexion;
        private System.Windows.Forms.Label lbl_info_user;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
