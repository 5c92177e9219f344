/*
 * Main window of the recorder. It owns a Serveur, gives its XML document an empty sequence root,
 * and drives it through buttons and menu items. Start and stop flip the server's pause flag, and
 * the option items copy their filter flags onto the server. Finishing saves the document to the
 * recording path, then stops the listener.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace EnregistreurWeb
{
    public partial class Accueil : Form
    {
        private String cheminDescriptionInterface;
        private String cheminEnregistrement;
        Serveur serveur;

        /// <summary>
        /// The starting values match the designer's check marks and the server's own defaults.
        /// </summary>
        public Boolean clicSouris = true;
        public Boolean passageSouris = false;

        public Accueil(String cheminDescr, String cheminEnre)
        {
            InitializeComponent();
            serveur = new Serveur("http://localhost:5000/");
            cheminDescriptionInterface = cheminDescr;
            cheminEnregistrement = cheminEnre;
            serveur.cheminDescription = cheminDescriptionInterface;
            XmlDeclaration xmldecl = serveur.doc.CreateXmlDeclaration("1.0", "utf-8", null);
            XmlElement racine = serveur.doc.CreateElement("sequence");
            // This root becomes the document's first child, which is where
            // Serveur.ajouterEvenement appends each recorded event.
            serveur.doc.AppendChild(racine);
        }
       
        
        private void BtDemarrer_Click(object sender, EventArgs e)
        {
            BtDemarrer.Enabled = false;
            BtPause.Enabled = true;
            serveur.enPause = false;
        }

        private void BtPause_Click(object sender, EventArgs e)
        {
            BtDemarrer.Enabled = true;
            BtPause.Enabled = false;
            serveur.enPause = true;
        }

        private void BtTerminer_Click(object sender, EventArgs e)
        {
            // This locks the same object as the event writer, so a save never sees a half-appended
            // element.
            lock (serveur.doc) serveur.doc.Save(cheminEnregistrement);
            serveur.Stop();
            Close();
        }

        private void clicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            clicSouris = !clicSouris;
            clicsToolStripMenuItem.Checked = clicSouris;
            serveur.clicSouris = clicSouris;
        }

        private void mouvementDeLaSourisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            passageSouris = !passageSouris;
            mouvementDeLaSourisToolStripMenuItem.Checked = passageSouris;
            serveur.passageSouris = passageSouris;
        }
    }
}
