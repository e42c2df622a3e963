namespace LORMEREL
{
    partial class UC_RefreshConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_RefreshConfig));
            this.btn_rafraichir_config = new System.Windows.Forms.Button();
            this.title_migration = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_rafraichir_config
            // 
            this.btn_rafraichir_config.BackColor = System.Drawing.Color.Turquoise;
            this.btn_rafraichir_config.Location = new System.Drawing.Point(41, 68);
            this.btn_rafraichir_config.Name = "btn_rafraichir_config";
            this.btn_rafraichir_config.Size = new System.Drawing.Size(194, 27);
            this.btn_rafraichir_config.TabIndex = 4;
            this.btn_rafraichir_config.Text = "Rafraichir les configurations";
            this.btn_rafraichir_config.UseVisualStyleBackColor = false;
            this.btn_rafraichir_config.Click += new System.EventHandler(this.btn_rafraichir_config_Click);
            // 
            // title_migration
            // 
            this.title_migration.AutoSize = true;
            this.title_migration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.title_migration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.title_migration.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.title_migration.ForeColor = System.Drawing.Color.CadetBlue;
            this.title_migration.Location = new System.Drawing.Point(0, 0);
            this.title_migration.Name = "title_migration";
            this.title_migration.Size = new System.Drawing.Size(111, 24);
            this.title_migration.TabIndex = 5;
            this.title_migration.Text = "Migration";
            // 
            // UC_RefreshConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.title_migration);
            this.Controls.Add(this.btn_rafraichir_config);
            this.Name = "UC_RefreshConfig";
            this.Size = new System.Drawing.Size(290, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_rafraichir_config;
        private System.Windows.Forms.Label title_migration;
    }
}
