/*
 * Drives two dialogs through their own handlers. The suggestion form is filled and submitted
 * inside a separate application domain, and the mail it sent is then found on disk by a unique
 * text. The about form is built under the Spanish table so the labels it fills can be checked.
 * Each test runs the shared Begin first, from the constructor, which xUnit calls anew for every
 * test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;
using Xunit;
using static uTubeGrabber.Tests.TestSupport;

namespace uTubeGrabber.Tests
{
    public class DialogTests
    {
        public DialogTests()
        {
            Begin();
        }

        /// <summary>
        /// Submits a suggestion in an application domain of its own: under the test host, Mono
        /// drops the mail settings of the configuration once the program's settings have been read
        /// (the program itself reads both from its own exe's configuration).
        /// </summary>
        public class Suggestion : System.MarshalByRefObject
        {
            /// <summary>
            /// The object derives from MarshalByRefObject, so this call runs inside the other
            /// domain, while the string array of box texts it returns crosses back by value.
            /// </summary>
            public string[] Submit(string text)
            {
                General.CultureFile = "en";
                frmSuggestions form = new frmSuggestions();
                form.Show();
                Get<TextBox>(form, "txtComments").Text = text;
                return AnswerBoxes(() => Call(form, "btnSubmit_Click", null, null)).ToArray();
            }
        }

        [Fact]
        public void SuggestionReachesTheSupportAddressAndThanks()
        {
            // The new domain gets the test host's base directory and configuration file, so the
            // assembly and the mail settings resolve there as they do here.
            System.AppDomainSetup setup = new System.AppDomainSetup();
            setup.ApplicationBase = System.AppDomain.CurrentDomain.BaseDirectory;
            setup.ConfigurationFile = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            System.AppDomain domain = System.AppDomain.CreateDomain("suggestion", null, setup);
            Suggestion suggestion = (Suggestion)domain.CreateInstanceAndUnwrap(typeof(Suggestion).Assembly.FullName, typeof(Suggestion).FullName);
            string text = "Please add a dark theme " + System.Guid.NewGuid();
            Assert.Equal(new[] { "Thank you!" }, suggestion.Submit(text));
            System.AppDomain.Unload(domain);
            // The Guid in the text picks out this test's mail among files already in the folder;
            // Single fails on none as well as on several.
            string mail = Directory.GetFiles(MailFolder).Select(File.ReadAllText).Single(m => m.Contains(text));
            Assert.Contains("reports@support.example", mail);
        }

        [Fact]
        public void AboutShowsTheCurrentLanguagesNameAndVersion()
        {
            // The culture is set before the form is built, so the labels are filled from the
            // Spanish table during construction.
            General.CultureFile = "es";
            frmAbout form = new frmAbout();
            Assert.Equal(Properties.SpanishResources.Version, Get<Label>(form, "lblVersion").Text);
            Assert.Equal(Properties.SpanishResources.ProductName, Get<Label>(form, "lblProductName").Text);
            Assert.Equal("Url Solutions", Get<Label>(form, "lblCompanyName").Text);
            Assert.Contains("3.0.8.0", Get<Label>(form, "lblVersion").Text);
        }
    }
}
