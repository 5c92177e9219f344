/*
 * Small HTTP server that takes interface events by POST and hands their text to long-polling GET
 * clients. It also records events whose target matches a component of the interface description
 * into an XML document. lancerEvenement appends each event's text to the shared buffer under the
 * mutex. A GET blocks on the semaphore until that buffer is non-empty, then takes it and clears
 * it. The window sets the pause and filter flags and shares doc under lock.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;

class Serveur
{
    HttpListener listener = new HttpListener();
    public String message = "";
    private Mutex mutex = new Mutex();
    /// <summary>
    /// The count stays at 0 or 1: it is released only when the buffer goes from empty to non-empty,
    /// and taken by a GET that then empties the buffer.
    /// </summary>
    private Semaphore evenEnAttente = new Semaphore(0,1);
    public Boolean enPause = true;
    public Boolean clicSouris = true;
    public Boolean passageSouris = false;
    public String cheminDescription;
    public XmlDocument doc = new XmlDocument();

    public Serveur(string uriPrefix)
    {
        listener.Prefixes.Add(uriPrefix);
        listener.Start();
        // Each callback re-arms BeginGetContext itself, which keeps one accept chain going.
        listener.BeginGetContext(ConnectionHandler, null);
    }

    public void Stop()
    {
        listener.Stop();
    }

    public void ConnectionHandler(IAsyncResult ar)
    {
        // Get the context object
        HttpListenerContext ctx = listener.EndGetContext(ar);

        // Setup the next request to come in
        listener.BeginGetContext(ConnectionHandler, null);

        // Extract request and response objects
        var request = ctx.Request;
        var response = ctx.Response;

        // Keeping connection alive can lead to unexpected error (such as CORS mixup)
        response.KeepAlive = false;

        // Configure server policy for CORS (currently, everything is allowed)
        response.AddHeader("access-control-allow-origin", "*");
        response.AddHeader("access-control-allow-methods", "GET, POST");
        String requestedHeaders = request.Headers.Get("access-control-request-headers");
        if (!String.IsNullOrEmpty(requestedHeaders))
        {
            response.AddHeader("access-control-allow-headers", requestedHeaders);
        }

        // Retrieve the HTTP method for convenience
        String method = request.HttpMethod.ToLower();

        // If client requests something else than the default resource, return 404
        if (request.RawUrl != "/")
        {
            response.StatusCode = 404;
        }
        else
        {
            // Dispatch according to method
            if (method == "get")
            {
                response.ContentType = "text/plain";
                // This blocks the callback thread until an event is queued; since the next accept
                // was armed above, other requests are still served meanwhile.
                evenEnAttente.WaitOne();
                mutex.WaitOne();
                String pagePleine = message;
                message = "";
                mutex.ReleaseMutex();

                // Entries are already joined by a comma and newline, so two events A and B come
                // out as "[\nA,\nB\n]\n".
                byte[] messageOctets = Encoding.UTF8.GetBytes("[\n" + pagePleine + "\n]\n");

                // Write response
                var output = response.OutputStream;
                response.ContentLength64 = messageOctets.Length;
                response.StatusCode = 200;
                output.Write(messageOctets, 0, messageOctets.Length);
                output.Flush();
                output.Close();
            }
            else if (method == "post")
            {
                // Read content
                StreamReader stream = new StreamReader(request.InputStream);
                String contenu = stream.ReadToEnd();
                try
                {
                    // When the body starts with '[', the first and last characters are dropped, so
                    // "[X]" becomes "X".
                    if (contenu.Length > 0 && contenu[0] == '[')
                    {
                        contenu = contenu.Substring(1, contenu.Length - 2);
                    }

                    if(!enPause) lancerEvenement(contenu);
                

                    response.StatusCode = 204;
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Body lacking one of the expected fields or its ';'
                    response.StatusCode = 400;
                }
            }
            else if (method == "options")
            {
                response.AddHeader("allow", "GET, POST");
            }
            else
            {
                response.StatusCode = 400;
            }
        }
        response.Close();
    }

    

    /// <summary>
    /// Each field has the form key "value"; and is cut from its key up to one character before the
    /// ';', which drops the closing quote; then the key, the space and the opening quote are
    /// skipped. For m:eventType "click"; the cut is m:eventType "click, and Substring(13) leaves
    /// click. Each later field must follow the earlier ones in the text.
    /// </summary>
    public void lancerEvenement(string message)
    {
        String messageLocal = message;
        String codeChar = "";
        if (messageLocal.Contains("m:codeChar "))
        {
            messageLocal = messageLocal.Substring(messageLocal.IndexOf("m:codeChar "));
            codeChar = messageLocal.Substring(0, messageLocal.IndexOf(";") - 1).Substring(12);
        }
        messageLocal = messageLocal.Substring(messageLocal.IndexOf("m:eventType"));
        string typeDEvenement = messageLocal.Substring(0, messageLocal.IndexOf(";") - 1).Substring(13);
        if (typeDEvenement.Equals("click"))
            typeDEvenement = "mouseClicked";
        else
        if (typeDEvenement.Equals("mouseover"))
            typeDEvenement = "mouseEntered";
        messageLocal = messageLocal.Substring(messageLocal.IndexOf("m:url "));
        string url = messageLocal.Substring(0, messageLocal.IndexOf(";") - 1).Substring(7);
        messageLocal = messageLocal.Substring(messageLocal.IndexOf("m:target "));
        string target = messageLocal.Substring(0, messageLocal.IndexOf(";") - 1).Substring(10);
        mutex.WaitOne();
        // The whole parameter text is queued, not the trimmed copy. The semaphore is released only
        // for the first entry, so it never passes its maximum of one.
        if (this.message.Length > 0)
            this.message += ",\n";
        else
            evenEnAttente.Release();
        this.message += message;
        mutex.ReleaseMutex();
        string idComp = rechercheNoeud(target);
        MessageBox.Show(typeDEvenement + '_' + idComp +'_' + codeChar);
        // Only events whose target maps to a component id are recorded, and clicks or mouse
        // entries are dropped when their option is off. The text queued above goes to GET clients
        // regardless.
        if (!idComp.Equals("") && (clicSouris || typeDEvenement != "mouseClicked") && (passageSouris || typeDEvenement != "mouseEntered"))
            lock (doc) ajouterEvenement(typeDEvenement, idComp, codeChar);
    }

    public String rechercheNoeud(String xpath)
    {
        // The description file is reloaded on every call into a local document that hides the doc
        // field.
        XmlDocument doc = new XmlDocument();
        doc.Load(cheminDescription);
        XmlNode noeudTrouve = null;
        try
        {
            // A malformed expression makes SelectSingleNode throw XPathException, which is treated
            // as no match.
            noeudTrouve = doc.SelectSingleNode("//composant[@xpath=" + litteralXPath(xpath) + "]");
        }catch(System.Xml.XPath.XPathException)
        {
            
        }

        if (noeudTrouve != null)
        {
            XmlAttributeCollection attributs = noeudTrouve.Attributes;
            if (attributs["id"] != null)
                return attributs["id"].Value;
        }

        return "";
    }

    private static String litteralXPath(String valeur)
    {
        if (valeur == null)
            valeur = "";
        if (!valeur.Contains("'"))
            return "'" + valeur + "'";
        if (!valeur.Contains("\""))
            return "\"" + valeur + "\"";
        // XPath 1.0 literals cannot escape quotes, so a value holding both kinds is split: a'b"c
        // becomes concat('a',"'",'b"c').
        return "concat('" + valeur.Replace("'", "',\"'\",'") + "')";
    }

    private void ajouterEvenement(String typeEvenement, String idComp, String lettre)
    {
        XmlNode evenement = doc.CreateNode(XmlNodeType.Element, "evenement", null);
        XmlAttribute id = doc.CreateAttribute("idComp");
        XmlAttribute type = doc.CreateAttribute("type");
        XmlAttribute valeur = doc.CreateAttribute("valeur");

        id.Value = idComp;
        type.Value = typeEvenement;
        valeur.Value = lettre;

        evenement.Attributes.Append(id);
        evenement.Attributes.Append(type);
        // The valeur attribute is written only for events that carry a character code.
        if(!lettre.Equals(""))
            evenement.Attributes.Append(valeur);

        // FirstChild is the sequence root appended in the Accueil constructor; the caller holds
        // the lock on doc.
        doc.FirstChild.AppendChild(evenement);
    }
}
