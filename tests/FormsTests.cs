/*
 * Drives the options page and the error dialog as real Windows Forms controls and finds their
 * children by name. A page is placed in a shown form and the pending events are handled before any
 * control is read. The tests check that the page shows the configuration, that an edit sets Dirty,
 * and that Apply both copies the edits into the same configuration object and saves them, which
 * Load then reads back. The modal error dialog is answered from a timer, because Show does not
 * return until the dialog closes.
 */
using System.Linq;
using System.Windows.Forms;
using pelranor.Outlook.EmailPlugin.Lib;
using pelranor.Outlook.EmailPlugin.Lib.Resources;
using pelranor.Outlook.EmailPlugin.Services;
using Xunit;

namespace pelranor.Outlook.EmailPlugin.Tests
{
    /// <summary>The options page, the error dialog and the messages, under an X display.</summary>
    public class FormsTests
    {
        /// <summary>
        /// Controls.Find searches nested panels too, and Single throws when a name is missing or
        /// occurs twice, so renaming a control breaks these tests.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T) parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The form takes the page's size; DoEvents handles the messages queued by showing it
        /// before the test reads any state.
        /// </summary>
        private static Form Show(PropertyPage page)
        {
            var form = new Form { ClientSize = page.Size };
            form.Controls.Add(page);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void OptionsPageShowsConfigurationAndApplyWritesEditsBack()
        {
            // Apply saves into the shared settings folder, and the later Load must see only this
            // test's file.
            AppData.Clean();
            var configuration = new PluginConfiguration { ServiceVersion = ServiceVersion.Version2 };
            configuration.Descriptions[0].Name = "One";
            configuration.Descriptions[0].Key = "k1";
            configuration.Descriptions[0].Url = "http://one/";
            // UseWindowsCredentials starts false, so the username box is enabled until the
            // checkbox is ticked below.
            configuration.Proxy = new ProxySettings { Server = "proxy", Port = 3128, User = "u", Password = "p" };
            var page = new PropertyPage(configuration);

            using (Show(page))
            {
                Assert.Equal("One", Find<TextBox>(page, "_tbSolutionName1").Text);
                Assert.Equal("http://one/", Find<TextBox>(page, "_tbSolutionUrl1").Text);
                Assert.Equal("proxy", Find<TextBox>(page, "_tbProxyServer").Text);
                Assert.Equal(3128, Find<NumericUpDown>(page, "_tbProxyPort").Value);
                Assert.Equal('*', Find<TextBox>(page, "_tbProxyPassword").PasswordChar);
                Assert.True(Find<RadioButton>(page, "_rbServiceVersion2").Checked);
                // Apply straight after showing leaves the page clean, so the Dirty seen after the
                // key edit comes from that edit alone.
                page.Apply();
                Assert.False(page.Dirty);

                Find<TextBox>(page, "_tbSolutionKey2").Text = "k2";
                Assert.True(page.Dirty);
                Find<NumericUpDown>(page, "_tbProxyPort").Value = 8080;
                Find<CheckBox>(page, "_cbUseWindowsCredentials").Checked = true;
                // Ticking Windows credentials disables the username box.
                Assert.False(Find<TextBox>(page, "_tbProxyUsername").Enabled);
                page.Apply();

                Assert.False(page.Dirty);
                Assert.Equal("k2", configuration.Descriptions[1].Key);
                // Fields that were not edited, such as the first key, the user and the version,
                // must survive the save.
                var saved = PluginConfiguration.Load();
                Assert.Equal("k2", saved.Descriptions[1].Key);
                Assert.Equal("k1", saved.Descriptions[0].Key);
                Assert.Equal(8080, saved.Proxy.Port);
                Assert.True(saved.Proxy.UseWindowsCredentials);
                Assert.Equal("u", saved.Proxy.User);
                Assert.Equal(ServiceVersion.Version2, saved.ServiceVersion);
            }
        }

        [Fact]
        public void BottomButtonsShowOnePanelAtATime()
        {
            // The page starts from default settings, so its version is Ver3.
            AppData.Clean();
            var page = new PropertyPage(new PluginConfiguration());
            using (Show(page))
            {
                var panels = new[] { "_pnTabApplicationSettings", "_pnTabProxySettings", "_pnTabService" };
                var buttons = new[] { "_btnApplicationSettings", "_btnProxySettings", "_btnServiceSettings" };
                // For the shown index, only that panel is visible and only its button is disabled;
                // for example, shown 1 shows the proxy panel and disables the proxy button.
                System.Action<int> assertShown = shown =>
                    {
                        for (var i = 0; i < 3; i++)
                        {
                            Assert.Equal(i == shown, Find<Panel>(page, panels[i]).Visible);
                            Assert.Equal(i != shown, Find<Button>(page, buttons[i]).Enabled);
                        }
                    };
                assertShown(0);
                // The order ends back on the first panel, which checks that the first state can be
                // reached again.
                foreach (var shown in new[] { 1, 2, 0 })
                {
                    Find<Button>(page, buttons[shown]).PerformClick();
                    assertShown(shown);
                }
                // The default version is Ver3, so the version-2 button is unchecked.
                Assert.False(Find<RadioButton>(page, "_rbServiceVersion2").Checked);
            }
        }

        [Fact]
        public void ErrorDialogReturnsTheClosingButtonCopiesTheDetailsAndIsDisposed()
        {
            string shownText = null;
            ErrorDialog shown = null;
            // The Windows Forms timer ticks on the UI thread inside the dialog's modal loop; it
            // checks every 100 ms until the dialog is open, then stops so that it acts once.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<ErrorDialog>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    timer.Stop();
                    shown = dialog;
                    shownText = Find<TextBox>(dialog, "_tbMessage").Text;
                    Find<Button>(dialog, "_btnCopy").PerformClick();
                    Find<Button>(dialog, "_btnIgnore").PerformClick();
                };
            timer.Start();

            // Show returns the result of the button that closed the dialog and disposes it before
            // returning.
            Assert.Equal(DialogResult.Ignore, ErrorDialog.Show("message", "caption", "the details"));
            Assert.Equal("message", shownText);
            Assert.True(shown.IsDisposed);
            // Copy puts the details on the clipboard, not the message.
            Assert.Equal("the details", Clipboard.GetText());
        }

        [Fact]
        public void MessagesHaveTheirTexts()
        {
            // The first placeholder takes the subject and the second the error text.
            Assert.Equal("Unable to transfer message s: e", string.Format(Strings.transferExceptionMessage, "s", "e"));
        }
    }
}
