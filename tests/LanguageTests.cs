/*
 * Checks the translated text tables. One test switches the main window to German through its menu
 * handler and compares menus, tabs, columns, lists and the library tree with the German strings.
 * The other reads every static non-public string property of each resource class by reflection and
 * fails on any that returns null.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;
using Xunit;
using static uTubeGrabber.Tests.TestSupport;

namespace uTubeGrabber.Tests
{
    public class LanguageTests
    {
        public LanguageTests()
        {
            Begin();
        }

        [Fact]
        public void GermanShowsInMenusTabsListsAndLibraryTreeAndIsKept()
        {
            frmCentre form = OpenMainWindow();
            Call(form, "mnuGermany_Click", null, null);

            Assert.Equal("de", General.GetCulture());
            Assert.Equal(Properties.StringResources.File, Get<ToolStripMenuItem>(form, "mnuFile").Text);
            // Compared against the English table so the test fails if the German lookup falls back
            // to English.
            Assert.NotEqual(Properties.en.File, Properties.StringResources.File);
            Assert.Equal(Properties.StringResources.Library, Get<DevComponents.DotNetBar.TabItem>(form, "tiLibrary").Text);
            Assert.Equal(Properties.StringResources.Duration, Get<ColumnHeader>(form, "chDuration").Text);
            // The category and order-by entries carry a trailing space, and the exact strings are
            // compared.
            Assert.Equal("Autos und Träger ", Get<ListView>(form, "lvwCategories").Items[1].Text);
            Assert.Equal("Bedeutung ", Get<ComboBox>(form, "cboOrderBy").Items[2]);
            TreeView tree = Get<UserControls.ucLibrary>(form, "ucLibrary1").tvLibrary;
            Assert.Equal(Properties.StringResources.AllVideo, tree.Nodes[0].Text);
            Assert.Equal(Properties.StringResources.MyPlayLists, tree.Nodes[1].Text);
            form.Dispose();
        }

        [Fact]
        public void EveryTableHoldsEveryKeyItsClassAsksFor()
        {
            foreach (Type table in new[] { typeof(Properties.en), typeof(Properties.fr), typeof(Properties.SpanishResources), typeof(Properties.StringResources), typeof(Properties.LocalizedStrings) })
            {
                // Generated resource properties are static and internal, hence NonPublic; GetValue
                // with a null target reads one, and null means the key is absent from its table.
                var missing = table.GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                    .Where(p => p.PropertyType == typeof(string) && p.GetValue(null) == null)
                    .Select(p => table.Name + "." + p.Name);
                Assert.Empty(missing);
            }
        }
    }
}
