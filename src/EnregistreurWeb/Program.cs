/*
 * Entry point: takes the description path and the recording path from the first and second
 * command-line arguments, falls back to built-in defaults when they are absent, then runs the
 * recorder window.
 */
using System;
using System.Windows.Forms;


namespace EnregistreurWeb
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            try
            {
                String descr = "D:/These/Editeur_assistance/Parametres/Descriptions_assistance/Calculatrice/interfaceCalculatrice.interface";
                String enre = "D:/These/Editeur_assistance/Parametres/enregistrement.xml";
                if (args.Length > 0)
                {
                    descr = args[0];
                    if (args.Length > 1)
                    {
                        enre = args[1];
                    }
                }
                Accueil fenetre = new Accueil(descr, enre);
                MessageBox.Show(descr);
                Application.Run(fenetre);
            }catch(Exception e)
            {
                // Exceptions from building or running the window end up here and are only shown,
                // including the listener failing to start in the constructor.
                MessageBox.Show(e.Message);
            }
        }
    }
}
