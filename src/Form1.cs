using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OneHandKeyboard
{
    /// <summary>
    /// The program's main window. It holds the settings that the Options dialog reads and changes.
    /// </summary>
    public class Form1 : Form
    {
        private IContainer components;
        private Button optionsButton;

        /// <summary>
        /// One of the names in optionForm's layout picker.
        /// </summary>
        private string keyboardLayout = "QWERTY";

        /// <summary>
        /// Whether temp characters are sent ("Send Temp Characters").
        /// </summary>
        private bool textTestStatus = false;

        public Form1()
        {
            InitializeComponent();

            // Make the word lists that the Options dialog opens, where they are missing.
            createWordList("OneHandKeyboard\\user_dictionary.txt", "");
            createWordList("OneHandKeyboard\\full_dictionary.txt",
                File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "full_dictionary.txt")));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.optionsButton = new Button();
            this.SuspendLayout();
            //
            // optionsButton
            //
            this.optionsButton.Location = new Point(12, 12);
            this.optionsButton.Name = "optionsButton";
            this.optionsButton.Size = new Size(120, 23);
            this.optionsButton.TabIndex = 0;
            this.optionsButton.Text = "Options";
            this.optionsButton.UseVisualStyleBackColor = true;
            this.optionsButton.Click += new EventHandler(this.optionsButton_Click);
            //
            // Form1
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 47);
            this.Controls.Add(this.optionsButton);
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "One Hand Keyboard";
            this.ResumeLayout(false);
        }

        // Write a word list under ApplicationData, at the path optionForm builds, unless it exists:
        // then it holds the user's edits.
        private static void createWordList(string dictFileName, string contents)
        {
            string fullFileName = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), dictFileName);

            if (!File.Exists(fullFileName))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fullFileName));
                File.WriteAllText(fullFileName, contents);
            }
        }

        // Open the Options dialog
        private void optionsButton_Click(object sender, EventArgs e)
        {
            using (optionForm options = new optionForm(this))
            {
                options.ShowDialog(this);
            }
        }

        public string getKeyboardLayout()
        {
            return keyboardLayout;
        }

        public void changeKeyboardLayout(string layout)
        {
            keyboardLayout = layout;
        }

        public bool getTextTestStatus()
        {
            return textTestStatus;
        }

        public void setTextTestStatus(bool status)
        {
            textTestStatus = status;
        }

        // True while this copy hasn't been bought.
        public bool getTrialStatus()
        {
            return !webStore.isPurchased;
        }

        // Open the store page in the browser.
        public void openWebStoreInBrowser()
        {
            Process.Start(webStore.storePageAddress);
        }

        // Show the upgrade window modeless: the Options dialog closes itself right after.
        public void launchUpgradeWindow()
        {
            new upgradeForm().Show(this);
        }
    }
}
