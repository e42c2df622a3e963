namespace LORMEREL
{
    partial class UC_ConnexionMobile
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.title_connexion = new System.Windows.Forms.Label();
            this.label_port = new System.Windows.Forms.Label();
            this.cmb_port = new System.Windows.Forms.ComboBox();
            this.btn_connexion = new System.Windows.Forms.Button();
            this.lbl_statut = new System.Windows.Forms.Label();
            this.timer_lecture = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // title_connexion
            // 
            this.title_connexion.AutoSize = true;
            this.title_connexion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.title_connexion.Dock = System.Windows.Forms.DockStyle.Top;
            this.title_connexion.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title_connexion.ForeColor = System.Drawing.Color.CadetBlue;
            this.title_connexion.Location = new System.Drawing.Point(0, 0);
            this.title_connexion.Name = "title_connexion";
            this.title_connexion.Size = new System.Drawing.Size(254, 24);
            this.title_connexion.TabIndex = 0;
            this.title_connexion.Text = "Connexion au mobile";
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(12, 46);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(26, 13);
            this.label_port.TabIndex = 1;
            this.label_port.Text = "Port";
            // 
            // cmb_port
            // 
            this.cmb_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_port.Location = new System.Drawing.Point(60, 43);
            this.cmb_port.Name = "cmb_port";
            this.cmb_port.Size = new System.Drawing.Size(180, 21);
            this.cmb_port.TabIndex = 2;
            // 
            // btn_connexion
            // 
            this.btn_connexion.BackColor = System.Drawing.Color.Turquoise;
            this.btn_connexion.Location = new System.Drawing.Point(246, 42);
            this.btn_connexion.Name = "btn_connexion";
            this.btn_connexion.Size = new System.Drawing.Size(100, 23);
            this.btn_connexion.TabIndex = 3;
            this.btn_connexion.Text = "Connexion";
            this.btn_connexion.UseVisualStyleBackColor = false;
            this.btn_connexion.Click += new System.EventHandler(this.btn_connexion_Click);
            // 
            // lbl_statut
            // 
            this.lbl_statut.AutoSize = true;
            this.lbl_statut.Location = new System.Drawing.Point(12, 80);
            this.lbl_statut.Name = "lbl_statut";
            this.lbl_statut.Size = new System.Drawing.Size(120, 13);
            this.lbl_statut.TabIndex = 4;
            this.lbl_statut.Text = "Aucun portable connecté";
            // 
            // timer_lecture
            // 
            this.timer_lecture.Interval = 100;
            this.timer_lecture.Tick += new System.EventHandler(this.timer_lecture_Tick);
            // 
            // UC_ConnexionMobile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_statut);
            this.Controls.Add(this.btn_connexion);
            this.Controls.Add(this.cmb_port);
            this.Controls.Add(this.label_port);
            this.Controls.Add(this.title_connexion);
            this.Name = "UC_ConnexionMobile";
            this.Size = new System.Drawing.Size(360, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label title_connexion;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox cmb_port;
        private System.Windows.Forms.Button btn_connexion;
        private System.Windows.Forms.Label lbl_statut;
        private System.Windows.Forms.Timer timer_lecture;
    }
}
