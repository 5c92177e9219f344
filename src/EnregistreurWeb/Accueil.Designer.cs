namespace EnregistreurWeb
{
    partial class Accueil
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtPause = new System.Windows.Forms.Button();
            this.BtDemarrer = new System.Windows.Forms.Button();
            this.BtTerminer = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mouvementDeLaSourisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evenementsSurLesMenusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evénementsSurLesInfobullesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evénementSurLesFenêtresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtPause
            // 
            this.BtPause.Enabled = false;
            this.BtPause.Location = new System.Drawing.Point(170, 61);
            this.BtPause.Name = "BtPause";
            this.BtPause.Size = new System.Drawing.Size(94, 45);
            this.BtPause.TabIndex = 4;
            this.BtPause.Text = "Arrêter";
            this.BtPause.UseVisualStyleBackColor = true;
            this.BtPause.Click += new System.EventHandler(this.BtPause_Click);
            // 
            // BtDemarrer
            // 
            this.BtDemarrer.Location = new System.Drawing.Point(41, 61);
            this.BtDemarrer.Name = "BtDemarrer";
            this.BtDemarrer.Size = new System.Drawing.Size(94, 45);
            this.BtDemarrer.TabIndex = 3;
            this.BtDemarrer.Text = "Démarrer";
            this.BtDemarrer.UseVisualStyleBackColor = true;
            this.BtDemarrer.Click += new System.EventHandler(this.BtDemarrer_Click);
            // 
            // BtTerminer
            // 
            this.BtTerminer.Location = new System.Drawing.Point(305, 61);
            this.BtTerminer.Name = "BtTerminer";
            this.BtTerminer.Size = new System.Drawing.Size(94, 45);
            this.BtTerminer.TabIndex = 5;
            this.BtTerminer.Text = "Terminer";
            this.BtTerminer.UseVisualStyleBackColor = true;
            this.BtTerminer.Click += new System.EventHandler(this.BtTerminer_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(444, 28);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clicsToolStripMenuItem,
            this.mouvementDeLaSourisToolStripMenuItem,
            this.evenementsSurLesMenusToolStripMenuItem,
            this.evénementsSurLesInfobullesToolStripMenuItem,
            this.evénementSurLesFenêtresToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(73, 24);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // clicsToolStripMenuItem
            // 
            this.clicsToolStripMenuItem.Checked = true;
            this.clicsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clicsToolStripMenuItem.Name = "clicsToolStripMenuItem";
            this.clicsToolStripMenuItem.Size = new System.Drawing.Size(277, 24);
            this.clicsToolStripMenuItem.Text = "Clics de la souris";
            this.clicsToolStripMenuItem.Click += new System.EventHandler(this.clicsToolStripMenuItem_Click);
            // 
            // mouvementDeLaSourisToolStripMenuItem
            // 
            this.mouvementDeLaSourisToolStripMenuItem.Name = "mouvementDeLaSourisToolStripMenuItem";
            this.mouvementDeLaSourisToolStripMenuItem.Size = new System.Drawing.Size(277, 24);
            this.mouvementDeLaSourisToolStripMenuItem.Text = "Mouvements de la souris";
            this.mouvementDeLaSourisToolStripMenuItem.Click += new System.EventHandler(this.mouvementDeLaSourisToolStripMenuItem_Click);
            // 
            // evenementsSurLesMenusToolStripMenuItem
            // 
            this.evenementsSurLesMenusToolStripMenuItem.Checked = true;
            this.evenementsSurLesMenusToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.evenementsSurLesMenusToolStripMenuItem.Name = "evenementsSurLesMenusToolStripMenuItem";
            this.evenementsSurLesMenusToolStripMenuItem.Size = new System.Drawing.Size(277, 24);
            this.evenementsSurLesMenusToolStripMenuItem.Text = "Evénements sur les menus";
            // 
            // evénementsSurLesInfobullesToolStripMenuItem
            // 
            this.evénementsSurLesInfobullesToolStripMenuItem.Name = "evénementsSurLesInfobullesToolStripMenuItem";
            this.evénementsSurLesInfobullesToolStripMenuItem.Size = new System.Drawing.Size(277, 24);
            this.evénementsSurLesInfobullesToolStripMenuItem.Text = "Evénements sur les info-bulles";
            // 
            // evénementSurLesFenêtresToolStripMenuItem
            // 
            this.evénementSurLesFenêtresToolStripMenuItem.Checked = true;
            this.evénementSurLesFenêtresToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.evénementSurLesFenêtresToolStripMenuItem.Name = "evénementSurLesFenêtresToolStripMenuItem";
            this.evénementSurLesFenêtresToolStripMenuItem.Size = new System.Drawing.Size(277, 24);
            this.evénementSurLesFenêtresToolStripMenuItem.Text = "Evénement sur les fenêtres";
            // 
            // Accueil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 137);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.BtPause);
            this.Controls.Add(this.BtDemarrer);
            this.Controls.Add(this.BtTerminer);
            this.Name = "Accueil";
            this.Text = "Enregistreur";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtPause;
        private System.Windows.Forms.Button BtDemarrer;
        private System.Windows.Forms.Button BtTerminer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mouvementDeLaSourisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem evenementsSurLesMenusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem evénementsSurLesInfobullesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem evénementSurLesFenêtresToolStripMenuItem;
    }
}
