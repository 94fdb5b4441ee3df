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

        [Fact]
        public void SuggestionReachesTheSupportAddressAndThanks()
        {
            frmSuggestions form = new frmSuggestions();
            form.Show();
            string text = "Please add a dark theme " + System.Guid.NewGuid();
            Get<TextBox>(form, "txtComments").Text = text;
            Assert.Equal(new[] { "Thank you!" }, AnswerBoxes(() => Call(form, "btnSubmit_Click", null, null)));
            string mail = Directory.GetFiles(MailFolder).Select(File.ReadAllText).Single(m => m.Contains(text));
            Assert.Contains("reports@support.example", mail);
        }

        [Fact]
        public void AboutShowsTheCurrentLanguagesNameAndVersion()
        {
            General.CultureFile = "es";
            frmAbout form = new frmAbout();
            Assert.Equal(Properties.SpanishResources.Version, Get<Label>(form, "lblVersion").Text);
            Assert.Equal(Properties.SpanishResources.ProductName, Get<Label>(form, "lblProductName").Text);
            Assert.Equal("Url Solutions", Get<Label>(form, "lblCompanyName").Text);
            Assert.Contains("3.0.8.0", Get<Label>(form, "lblVersion").Text);
        }
    }
}
