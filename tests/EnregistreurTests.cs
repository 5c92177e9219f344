/*
 * Drives the recorder window end to end, as a user and as a page script would. Each test builds
 * the window from an XML description that maps component ids to XPath targets. It then clicks the
 * window's buttons and menu items and sends raw HTTP requests over TCP to the server on localhost
 * port 5000. Poster sends events as bracketed text records while a helper thread closes any other
 * form the server opens. Terminer must come last in a test, because it stops recording and reads
 * back the saved XML sequence.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EnregistreurWeb;
using Xunit;

// Chaque test ouvre la fenêtre comme Program.Main, avec une description qu'il écrit,
// et la ferme par Terminer, qui enregistre la séquence et arrête le serveur.
public class EnregistreurTests : IDisposable
{
    /// <summary>
    /// Both records target the XPath given to btnValider in the description, so recorded events
    /// carry idComp="btnValider".
    /// </summary>
    const String Clic = "[ m:eventType \"click\"; m:url \"http://exemple/\"; m:target \"/html/body/form/button\"; ]";
    const String Passage = "[ m:eventType \"mouseover\"; m:url \"http://exemple/\"; m:target \"/html/body/form/button\"; ]";
    /// <summary>
    /// Clicking BtTerminer writes the recorded sequence to this temporary file, which Terminer then
    /// reloads.
    /// </summary>
    readonly String cheminEnregistrement = Path.GetTempFileName();
    readonly Accueil fenetre;

    public EnregistreurTests()
    {
        String cheminDescription = Path.GetTempFileName();
        // Only these two XPaths map to a component, so an event on /html/body/div is still
        // answered with 204 but is left out of the sequence.
        File.WriteAllText(cheminDescription, "<interface><composant id=\"btnValider\" xpath=\"/html/body/form/button\"/>"
            + "<composant id=\"champNom\" xpath=\"/html/body/form/input\"/></interface>");
        fenetre = new Accueil(cheminDescription, cheminEnregistrement);
        fenetre.Show();
    }

    public void Dispose()
    {
        // Tests that called Terminer leave the window disposed; the click here still stops a test
        // that skipped it before the next test opens the same port.
        if (!fenetre.IsDisposed)
            Cliquer("BtTerminer");
    }

    void Cliquer(String bouton)
    {
        ((Button)fenetre.Controls[bouton]).PerformClick();
    }

    String Terminer()
    {
        Cliquer("BtTerminer");
        XmlDocument enregistrement = new XmlDocument();
        enregistrement.Load(cheminEnregistrement);
        // The file is parsed and then serialised again, so an empty sequence comes back as
        // "<sequence />".
        return enregistrement.OuterXml;
    }

    // Requête HTTP écrite à la main (sous Mono, HttpWebRequest reste parfois bloqué sur les réponses
    // de ce serveur dans le même processus) ; réponse attendue 10 s au plus.
    static String Envoyer(String methode, String chemin = "/", String corps = "")
    {
        using (TcpClient client = new TcpClient("localhost", 5000))
        {
            client.ReceiveTimeout = 10000;
            // Content-Length is the UTF-8 byte count of the body, not its character count.
            byte[] requete = Encoding.UTF8.GetBytes(methode + " " + chemin + " HTTP/1.1\r\nHost: localhost:5000\r\n"
                + "Access-Control-Request-Headers: content-type\r\nContent-Length: " + Encoding.UTF8.GetByteCount(corps) + "\r\n\r\n" + corps);
            client.GetStream().Write(requete, 0, requete.Length);
            // ReadToEnd returns only when the server closes the connection or the 10 s timeout
            // makes the read throw.
            return new StreamReader(client.GetStream()).ReadToEnd();
        }
    }

    // Poste comme le script d'une page ; un fil ferme la boîte de message que le serveur montre.
    String Poster(String evenement)
    {
        Boolean poste = false;
        Thread fermeur = new Thread(() =>
        {
            while (!poste)
            {
                // ToArray takes a snapshot because closing a form changes OpenForms during the
                // loop; Invoke runs Close on the thread that owns the form.
                foreach (Form boite in Application.OpenForms.Cast<Form>().Where(f => f != fenetre).ToArray())
                    boite.Invoke(new Action(boite.Close));
                Thread.Sleep(100);
            }
        });
        fermeur.Start();
        try
        {
            // Only the status line is kept, for example "HTTP/1.1 204 No Content".
            return Envoyer("POST", "/", evenement).Split('\r')[0];
        }
        finally
        {
            // The flag is set in finally, so the closing loop stops even when Envoyer throws, and
            // Join waits for it to exit.
            poste = true;
            fermeur.Join();
        }
    }

    [Fact]
    public void LeServeurRepondAOptionsEtRefuseLeReste()
    {
        String options = Envoyer("OPTIONS");
        Assert.StartsWith("HTTP/1.1 200", options);
        Assert.Contains("access-control-allow-origin: *\r\n", options);
        Assert.Contains("access-control-allow-headers: content-type\r\n", options);
        Assert.Contains("allow: GET, POST\r\n", options);
        Assert.StartsWith("HTTP/1.1 404", Envoyer("GET", "/autre"));
        Assert.StartsWith("HTTP/1.1 400", Envoyer("DELETE"));
    }

    [Fact]
    public void TerminerEnregistreLaSequenceVideEnPause()
    {
        // Before BtDemarrer is clicked, a post is accepted but nothing is recorded.
        Assert.Equal("HTTP/1.1 204 No Content", Poster(Clic));
        Assert.Equal("<sequence />", Terminer());
    }

    [Fact]
    public void DemarrerEnregistreLesEvenementsDesComposantsDecritsJusquaArreter()
    {
        Cliquer("BtDemarrer");
        Assert.Equal("HTTP/1.1 204 No Content", Poster(Clic));
        // A keypress record with m:codeChar "a" becomes valeur="a" on champNom.
        Poster("[ m:codeChar \"a\"; m:eventType \"keypress\"; m:url \"http://exemple/\"; m:target \"/html/body/form/input\"; ]");
        Assert.Equal("HTTP/1.1 204 No Content", Poster("[ m:eventType \"click\"; m:url \"http://exemple/\"; m:target \"/html/body/div\"; ]"));
        // An event without m:target gets 400.
        Assert.Equal("HTTP/1.1 400 Bad Request", Poster("[ m:eventType \"click\"; m:url \"http://exemple/\"; ]"));
        Cliquer("BtPause");
        Poster(Clic);
        Assert.Equal("<sequence><evenement idComp=\"btnValider\" type=\"mouseClicked\" />"
            + "<evenement idComp=\"champNom\" type=\"keypress\" valeur=\"a\" /></sequence>", Terminer());
    }

    [Fact]
    public void LesOptionsChoisissentClicsOuPassagesDeLaSouris()
    {
        Cliquer("BtDemarrer");
        Poster(Passage);
        Poster(Clic);
        ToolStripMenuItem options = (ToolStripMenuItem)((MenuStrip)fenetre.Controls["menuStrip1"]).Items[0];
        // Before this, the click is kept and the mouseover is ignored; after both items are
        // toggled, only the mouseover is kept, as mouseEntered.
        options.DropDownItems["clicsToolStripMenuItem"].PerformClick();
        options.DropDownItems["mouvementDeLaSourisToolStripMenuItem"].PerformClick();
        Poster(Passage);
        Poster(Clic);
        Assert.Equal("<sequence><evenement idComp=\"btnValider\" type=\"mouseClicked\" />"
            + "<evenement idComp=\"btnValider\" type=\"mouseEntered\" /></sequence>", Terminer());
    }

    [Fact]
    public void UnGetRendLesEvenementsEnAttente()
    {
        Cliquer("BtDemarrer");
        Poster(Clic);
        Poster(Passage);
        // Pending records are returned without their brackets, joined by ",\n" inside "[\n" and
        // "\n]\n" after the blank line that ends the headers.
        Assert.EndsWith("\r\n\r\n[\n" + Clic.Substring(1, Clic.Length - 2) + ",\n" + Passage.Substring(1, Passage.Length - 2) + "\n]\n", Envoyer("GET"));
    }
}
