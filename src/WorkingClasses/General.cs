/*
 * Static helpers shared by the rest of the program: input checks, culture-dependent labels and
 * resource strings, licence and trial data kept in the registry, error reporting and list view
 * formatting. CultureFile is shared state that decides which language GetOrderedBy,
 * PopulateCategories and ReadResourceValue use. It must hold one of five codes before those are
 * called, or they return empty results. The registry readers create their key when it is absent,
 * so a first run gets defaults rather than an error.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using System.Net.Mail;
using System.Threading;
using uTubeGrabber.Serializer;
using System.Text.RegularExpressions;
using uTubeGrabber.TubeActivator;
using System.Diagnostics;

namespace uTubeGrabber.WorkingClasses
{
    public class General
    {
        /// <summary>
        /// Starts empty, which matches none of the culture cases below.
        /// </summary>
        public static string CultureFile = "";
        /// <summary>
        /// Backs IsShareware; it starts false and changes only through that setter.
        /// </summary>
        static bool _isShareware = false;
        /// <summary>
        /// Alternating-row flag for ToggleLibraryItems; being static, it keeps its value between
        /// calls and across list views.
        /// </summary>
        static bool _toggleListItem = false;
        public static long _threadCounter = 1;
        public static ArrayList _arrThreads = new ArrayList();
        public class ThreadObjects
        {
            public Thread _thread;
            public long _key;
        }
        

        internal static bool IsValidEmail(string email)
        {
            string expression =
                "^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\\.[-.a-zA-Z0-9]+)*\\." +
                "(com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|tv|[a-zA-Z]{2})$";
            Regex re = new Regex(expression, RegexOptions.IgnorePatternWhitespace);
            bool result = false;

            if (String.IsNullOrEmpty(email))
                result = false;
            else
            {
                result = re.IsMatch(email);
            }

            return result;
        }

        /// <summary>
        /// Each language lists the same four sort options in the same order, so a label's position,
        /// not its text, identifies the option; several translations carry a trailing space.
        /// </summary>
        internal static ArrayList GetOrderedBy()
        {
            ArrayList ordby = new ArrayList();
            switch (General.CultureFile)
            {
                case "en":
                    ordby.Add("published");
                    ordby.Add("rating");
                    ordby.Add("relevance");
                    ordby.Add("view count");
                    break;
                case "fr":
                    ordby.Add("édité");
                    ordby.Add("estimation ");
                    ordby.Add("pertinence ");
                    ordby.Add("compte de vue ");
                    break;
                case "es":
                    ordby.Add("publicado ");
                    ordby.Add("grado ");
                    ordby.Add("importancia ");
                    ordby.Add("cuenta de la visión ");
                    break;
                case "de":
                    ordby.Add("veröffentlicht ");
                    ordby.Add("Bewertung ");
                    ordby.Add("Bedeutung ");
                    ordby.Add("Ansichtzählimpuls ");
                    break;
                case "it":
                    ordby.Add("pubblicato ");
                    ordby.Add("valutazione ");
                    ordby.Add("attinenza");
                    ordby.Add("conteggio di vista ");
                    break;
            }

            return ordby;
        }

        /// <summary>
        /// Builds sixteen category labels with the "all" entry first, in the same order for every
        /// language, so an index picks the same category whatever the culture. The non-profit entry
        /// is identical English text in all five lists, and several labels end in a space.
        /// </summary>
        internal static ArrayList PopulateCategories()
        {
            ArrayList _categories = new ArrayList();

            switch (General.CultureFile)
            {
                case "en":
                    _categories.Add("All");
                    _categories.Add("Cars & Vehicles");
                    _categories.Add("Comedy");
                    _categories.Add("Education");
                    _categories.Add("Entertainment");
                    _categories.Add("Film & Animation");
                    _categories.Add("Gaming");
                    _categories.Add("Howto & Style");
                    _categories.Add("Music");
                    _categories.Add("News & Politics");
                    _categories.Add("Non-profits & Activismm");
                    _categories.Add("People & Blogs");
                    _categories.Add("Pets & Animals");
                    _categories.Add("Science & Technology");
                    _categories.Add("Sport");
                    _categories.Add("Travel & Events");
                    break;
                case "fr":
                    _categories.Add("Tous");
                    _categories.Add("Voitures et véhicules");
                    _categories.Add("Comédie");
                    _categories.Add("Éducation");
                    _categories.Add("Divertissement");
                    _categories.Add("Film et animation");
                    _categories.Add("Jeu");
                    _categories.Add("Comment à et modèle ");
                    _categories.Add("Musique");
                    _categories.Add("Nouvelles et politique ");
                    _categories.Add("Non-profits & Activismm");
                    _categories.Add("Les gens et les blogs ");
                    _categories.Add("Animaux familiers et animaux ");
                    _categories.Add("La Science et technologie ");
                    _categories.Add("Sport");
                    _categories.Add("Voyage et événements ");
                    break;
                case "es":
                    _categories.Add("Todos");
                    _categories.Add("Coches y vehículos ");
                    _categories.Add("Comedia");
                    _categories.Add("Educación");
                    _categories.Add("Hospitalidad");
                    _categories.Add("Película y animación");
                    _categories.Add("Juego");
                    _categories.Add("Cómo a y estilo ");
                    _categories.Add("Música");
                    _categories.Add("Noticias y política ");
                    _categories.Add("Non-profits & Activismm");
                    _categories.Add("Gente y blogs ");
                    _categories.Add("Animales domésticos y animales ");
                    _categories.Add("Ciencia y tecnología ");
                    _categories.Add("Deporte ");
                    _categories.Add("Recorrido y acontecimientos ");
                    break;
                case "de":
                    _categories.Add("Alle");
                    _categories.Add("Autos und Träger ");
                    _categories.Add("Komödie");
                    _categories.Add("Ausbildung");
                    _categories.Add("Unterhaltung");
                    _categories.Add("Film und Animation ");
                    _categories.Add("Spiel");
                    _categories.Add("Wie zu und Art ");
                    _categories.Add("Musik");
                    _categories.Add("Nachrichten und Politik ");
                    _categories.Add("Non-profits & Activismm");
                    _categories.Add("Leute und Bloge ");
                    _categories.Add("Haustiere und Tiere ");
                    _categories.Add("Wissenschaft und Technologie ");
                    _categories.Add("Sport");
                    _categories.Add("Spielraum und Ereignisse ");
                    break;
                case "it":
                    _categories.Add("Tutti");
                    _categories.Add("Automobili e veicoli ");
                    _categories.Add("Commedia");
                    _categories.Add("Formazione");
                    _categories.Add("Intrattenimento");
                    _categories.Add("Pellicola ed animazione");
                    _categories.Add("Gioco");
                    _categories.Add("Come a e stile ");
                    _categories.Add("Musica");
                    _categories.Add("Notizie e politica ");
                    _categories.Add("Non-profits & Activismm");
                    _categories.Add("La gente e blog ");
                    _categories.Add("Animali domestici ed animali ");
                    _categories.Add("Scienza e tecnologia ");
                    _categories.Add("Sport");
                    _categories.Add("Corsa ed eventi ");
                    break;
            }

            return _categories;
        }

        /// <summary>
        /// Looks the key up in the resource set chosen by CultureFile. An unknown culture leaves
        /// String.Empty, and any exception from the lookup is swallowed with the same result. A key
        /// missing from the chosen set gives whatever GetString returns, which is null rather than
        /// empty.
        /// </summary>
        public static string ReadResourceValue(string key)
        {
            string _value = String.Empty;

            try
            {
                switch (General.CultureFile)
                {
                    case "en":
                        _value = Properties.en.ResourceManager.GetString(key);
                        break;
                    case "fr":
                        _value = Properties.fr.ResourceManager.GetString(key);
                        break;
                    case "es":
                        _value = Properties.SpanishResources.ResourceManager.GetString(key);
                        break;
                    case "de":
                        _value = Properties.StringResources.ResourceManager.GetString(key);
                        break;
                    case "it":
                        _value = Properties.LocalizedStrings.ResourceManager.GetString(key);
                        break;
                }
            }
            catch
            {
            }

            return _value;
        }

        public static bool IsShareware
        {
            get { return _isShareware; }
            set { _isShareware = value; }
        }

        /// <summary>
        /// Runs the activation check and, only when it fails, opens a fixed web page in the default
        /// browser, then returns the same false so the caller decides what follows. A Win32 error
        /// from starting the browser is shown only for the one error code tested below, and is
        /// otherwise dropped. Any other exception goes to ErrorHandler with code 108.
        /// </summary>
        public static bool ValidateLicense2()
        {
            bool result = WorkingClasses.Activator.CheckActivation();

            if (result == false)
            {
                try
                {
                    string loc = "http://www.vendor.example/products/DeskTopProducts/uTube/default.aspx";
                    Process.Start(loc);
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    if (ex.ErrorCode == -2147467259)
                        MessageBox.Show(ex.Message);
                }
                catch (Exception ex)
                {
                    General.ErrorHandler(ex, "Code #108");
                }
            }

            return result;
        }

        /// <summary>
        /// Reads a hex-encoded date from the machine-wide key, opening it writable so it can fill
        /// in the value. On a first run, or when the value is missing, it stores the current time
        /// and returns it. The stored date therefore marks the first call rather than a later one.
        /// </summary>
        public static DateTime GetExpirary()
        {
            DateTime _expirary;


            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Url Solutions\TubeGrabber", true);

            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey(@"Software\Url Solutions\TubeGrabber");
                key.SetValue("expirary", ConvertToHex(System.DateTime.Now.ToString()));
                _expirary = System.DateTime.Now;
            }
            else
            {
                if (key.GetValue("expirary") != null)
                {
                    _expirary = Convert.ToDateTime(Hex_Asc(key.GetValue("expirary").ToString()));
                }
                else
                {
                    key.SetValue("expirary", ConvertToHex(System.DateTime.Now.ToString()));
                    _expirary = System.DateTime.Now;
                }
            }

            return _expirary;
        }

        /// <summary>
        /// Writes each character's code as lowercase hex of at least two digits, so "1/2" gives
        /// "312f32"; Hex_Asc reverses this.
        /// </summary>
        static string ConvertToHex(string asciiString)
        {
            string hex = "";
            foreach (char c in asciiString)
            {
                int tmp = c;
                hex += String.Format("{0:x2}",
                (uint)System.Convert.ToUInt32(tmp.ToString()));
            }

            return hex;
        }

        /// <summary>
        /// Consumes the input two characters at a time, turning each pair into the character with
        /// that code, so "312f32" gives "1/2". Empty input returns empty. An odd length makes the
        /// last Substring(0, 2) throw, as do non-hex digits in the base-16 conversion.
        /// </summary>
        private static string Hex_Asc(string Data)
        {
            string tempString = string.Empty;
            string returnString = string.Empty;

            while (Data.Length > 0)
            {
                tempString = Convert.ToChar(Convert.ToUInt32(Data.Substring(0, 2), 16)).ToString();
                returnString += tempString;
                Data = Data.Substring(2, Data.Length - 2);
            }
            return returnString;
        }
        /// <summary>
        /// Reads from the per-user key, not the machine-wide one the other helpers use. It returns
        /// "" when either the key or the value is missing, creating the key if absent.
        /// </summary>
        public static string OpenRegKey2(string _key)
        {
            string _result = "";
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Url Solutions\TubeGrabber");

            if (key == null)
            {
                key = Registry.CurrentUser.CreateSubKey(@"Software\Url Solutions\TubeGrabber");
                _result = "";
            }
            else
            {
                if (key.GetValue(_key) != null)
                {
                    _result = key.GetValue(_key).ToString();
                }
                else
                {
                    _result = "";
                }
            }

            return _result;
        }
        /// <summary>
        /// Returns the stored culture code, or "en" when no value is stored.
        /// </summary>
        internal static string GetCulture()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Url Solutions\TubeGrabber");

            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey(@"Software\Url Solutions\TubeGrabber");
            }

            return key.GetValue("GetCulture", "en").ToString();
        }
        /// <summary>
        /// The key is opened writable because SetValue on a read-only key throws; what is stored
        /// here is what GetCulture later returns.
        /// </summary>
        internal static void SetCulture(string _getCulture)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Url Solutions\TubeGrabber", true);

            if (key == null)
                key = Registry.LocalMachine.CreateSubKey(@"Software\Url Solutions\TubeGrabber");

            key.SetValue("GetCulture", _getCulture);
        }
        /// <summary>
        /// Read-only open, with an empty string when no address is stored; AddEmail writes the same
        /// value name through a writable key.
        /// </summary>
        public static string GetEmail()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Url Solutions\TubeGrabber");

            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey(@"Software\Url Solutions\TubeGrabber");
            }

            return key.GetValue("Email", "").ToString();
        }
        public static void AddEmail(string _email)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Url Solutions\TubeGrabber", true);

            if (key == null)
                key = Registry.LocalMachine.CreateSubKey(@"Software\Url Solutions\TubeGrabber");

            key.SetValue("Email", _email, RegistryValueKind.String);
        }
        /// <summary>
        /// The licence key follows the same pattern, and an empty string means no key is stored.
        /// </summary>
        public static string GetKey()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Url Solutions\TubeGrabber");

            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey(@"Software\Url Solutions\TubeGrabber");
            }

            return key.GetValue("LicenseKey", "").ToString();
        }
        public static void AddKey(string _key)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Url Solutions\TubeGrabber", true);

            if (key == null)
                key = Registry.LocalMachine.CreateSubKey(@"Software\Url Solutions\TubeGrabber");

            key.SetValue("LicenseKey", _key, RegistryValueKind.String);
        }
        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
        }
        /// <summary>
        /// Shows the user only the error code, then tries to mail the full exception text with the
        /// code as subject. Show blocks, so mailing starts only after the box closes. Any failure
        /// while building or sending the mail is swallowed, so a failed report does not reach the
        /// caller.
        /// </summary>
        public static void ErrorHandler(Exception _ex, string _errCode)
        {
            MessageBox.Show(_errCode, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            try
            {
                MailMessage msg = new MailMessage();
                msg.From = new MailAddress("reports@support.example");
                msg.To.Add(new MailAddress("reports@support.example"));
                msg.Subject = _errCode;

                msg.Body = _ex.ToString();
                msg.IsBodyHtml = true;
                msg.Priority = MailPriority.Normal;

                SmtpClient smc = new SmtpClient("smtp.ntlworld.com");
                smc.Send(msg);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// This overload only shows the text; nothing is mailed.
        /// </summary>
        public static void ErrorHandler(string _ex)
        {
            MessageBox.Show(_ex, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// Flips the shared flag once per row. Starting from false, row one is white and row two
        /// light blue. SubItems includes the item's own text cell, so the whole row is painted.
        /// Because the flag is not reset, an odd row count makes the next call start on the other
        /// colour. Subitem colours show only when UseItemStyleForSubItems is false.
        /// </summary>
        public static void ToggleLibraryItems(ListView _lv)
        {
            foreach (ListViewItem _lvi in _lv.Items)
            {
                Color _color = Color.White;
                if (_toggleListItem)
                {
                    _toggleListItem = false;
                    _color = Color.AliceBlue;
                }
                else
                {
                    _toggleListItem = true;
                }

                foreach (ListViewItem.ListViewSubItem _lvsi in _lvi.SubItems)
                {
                    _lvsi.BackColor = _color;
                }
            }
        }
        /// <summary>
        /// Deletes rather than replaces the nine characters Windows forbids in file names, so
        /// "a:b?" becomes "ab"; a null argument throws on the first Replace.
        /// </summary>
        public static string RemoveIllegalCharacters(string _fileIn)
        {
            return _fileIn.Replace(@"\", "").Replace(@"/", "").Replace(@":", "").Replace(@"*", "").Replace(@"?", "").Replace(@"""", "").Replace(@"<", "").Replace(@">", "").Replace(@"|", "");
        }
        /// <summary>
        /// Builds one six-column row: the title as text, then author, category, duration, the _tn
        /// value, and an empty last cell. The TrackInfo rides in Tag so code holding the row can
        /// recover the full object. Image index 118 must exist in the list view's image list for an
        /// icon to show.
        /// </summary>
        public static void AddTrack(string _title, string _author, string _cat, string _duration, 
            string _tn, string _loc, ListView _lv, TrackInfo _trk)
        {
            ListViewItem item = new ListViewItem();
            item.Text = _title;
            item.SubItems.Add(_author);
            item.SubItems.Add(_cat);
            item.SubItems.Add(_duration);
            item.SubItems.Add(_tn);
            item.SubItems.Add("");
            item.ImageIndex = 118;
            item.Tag = _trk;
            _lv.Items.Add(item);
        }
    }
}
