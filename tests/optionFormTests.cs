/*
 * Runs xUnit tests on the Options dialog and the main window, finding controls by name and reading
 * results back through Form1's getters. The constructor points XDG_CONFIG_HOME at a new random
 * temp folder, and Dispose deletes it, so every test starts with no word lists under
 * ApplicationData. Purchase state lives in the static webStore.isPurchased. One test sets it and
 * restores it in finally, so the other tests see a trial copy.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OneHandKeyboard.Tests
{
    /// <summary>
    /// The Options dialog's jobs, through the main window that owns it. Each test gets an empty
    /// ApplicationData folder (Mono reads XDG_CONFIG_HOME afresh at each call).
    /// </summary>
    public class optionFormTests : IDisposable
    {
        /// <summary>
        /// Not created here: the folder appears when Form1's constructor writes the word lists
        /// beneath it.
        /// </summary>
        private readonly string appDataDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public optionFormTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appDataDirectory);
        }

        public void Dispose()
        {
            Directory.Delete(appDataDirectory, true);
        }

        /// <summary>
        /// Searches the whole control tree and casts the first match. A missing name throws
        /// IndexOutOfRangeException and a wrong type throws InvalidCastException.
        /// </summary>
        private static T find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void saveAndCloseChangesTheMainWindowAndClosingOtherwiseDoesNot()
        {
            using (Form1 main = new Form1())
            {
                optionForm options = new optionForm(main);
                options.Show();
                Assert.Equal("QWERTY", find<ComboBox>(options, "keyboardLayoutPicker").Text);
                Assert.False(find<CheckBox>(options, "sendTempChars").Checked);

                // Changes both settings, then saves. The asserts that follow check that saveButton
                // pushed them into the main window.
                find<ComboBox>(options, "keyboardLayoutPicker").Text = "Dvorak_offset";
                find<CheckBox>(options, "sendTempChars").Checked = true;
                find<Button>(options, "saveButton").PerformClick();
                Assert.Equal("Dvorak_offset", main.getKeyboardLayout());
                Assert.True(main.getTextTestStatus());

                // A new dialog must load its controls from the main window's saved values, not
                // from the defaults.
                options = new optionForm(main);
                options.Show();
                Assert.Equal("Dvorak_offset", find<ComboBox>(options, "keyboardLayoutPicker").Text);
                Assert.True(find<CheckBox>(options, "sendTempChars").Checked);
                // Closing without saving must leave the main window's layout at the saved value.
                find<ComboBox>(options, "keyboardLayoutPicker").Text = "Colemak";
                options.Close();
                Assert.Equal("Dvorak_offset", main.getKeyboardLayout());
            }
        }

        [Fact]
        public void trialCopyOffersTheUpgradeInsteadOfTheWordLists()
        {
            using (Form1 main = new Form1())
            using (optionForm options = new optionForm(main))
            {
                options.Show();
                // isPurchased starts false, so this copy is in trial.
                Assert.True(find<Button>(options, "upgradeNowButton").Visible);
                Assert.True(find<Label>(options, "upgradeNowLabel").Visible);
                Assert.False(find<Button>(options, "editUserDictionaryButton").Enabled);
                Assert.False(find<Button>(options, "editFullDictionaryButton").Enabled);
                Assert.False(find<Label>(options, "editUserDictionaryLabel").Visible);
                Assert.False(find<Label>(options, "editFullDictionaryLabel").Visible);
                Assert.False(find<Label>(options, "saveButtonLabel").Visible);

                // Only the upgrade window is shown, with the main window as owner, so it appears
                // once among OwnedForms.
                main.launchUpgradeWindow();
                Assert.True(main.OwnedForms.OfType<upgradeForm>().Single().Visible);
            }
        }

        [Fact]
        public void boughtCopyOffersTheWordLists()
        {
            webStore.isPurchased = true;
            try
            {
                using (Form1 main = new Form1())
                using (optionForm options = new optionForm(main))
                {
                    options.Show();
                    Assert.False(find<Button>(options, "upgradeNowButton").Visible);
                    Assert.False(find<Label>(options, "upgradeNowLabel").Visible);
                    Assert.True(find<Button>(options, "editUserDictionaryButton").Enabled);
                    Assert.True(find<Button>(options, "editFullDictionaryButton").Enabled);
                }
            }
            finally
            {
                webStore.isPurchased = false;
            }
        }

        [Fact]
        public void mainWindowMakesMissingWordListsAndKeepsExistingOnes()
        {
            // Built the same way as createWordList builds its path, so both name the same file
            // whatever the platform makes of the backslash.
            string userFileName = Path.Combine(appDataDirectory, "OneHandKeyboard\\user_dictionary.txt");
            string fullFileName = Path.Combine(appDataDirectory, "OneHandKeyboard\\full_dictionary.txt");

            // Disposing at once is enough, because the constructor alone writes the lists.
            new Form1().Dispose();
            Assert.Equal("", File.ReadAllText(userFileName));
            Assert.Equal(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "full_dictionary.txt")),
                File.ReadAllText(fullFileName));

            // The second Form1 finds the file already there and must keep the edit.
            File.WriteAllText(userFileName, "Alice");
            new Form1().Dispose();
            Assert.Equal("Alice", File.ReadAllText(userFileName));
        }
    }
}
