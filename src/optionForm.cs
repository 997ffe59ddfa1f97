/*
 * Options dialog that copies the keyboard layout and the temp-character setting from the parent
 * Form1 into its controls when built, and writes them back only when Save and Close is pressed, so
 * closing any other way discards edits. In trial mode the constructor disables the word-list
 * buttons and shows the upgrade controls in their place. The upgrade button asks the parent to
 * open the web store and the upgrade window, then closes. The two edit buttons hand the user or
 * full dictionary text file, under the roaming application data folder, to Process.Start.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace OneHandKeyboard
{
    public class optionForm : Form
    {
        /// <summary>
        /// This form contains a number of basic configuration options, such as
        /// the overall layout of the keyboard.
        /// </summary>

        private IContainer components;
        /// <summary>
        /// A DropDownList holding eight fixed layout names; Save passes its current text straight
        /// to the parent.
        /// </summary>
        private ComboBox keyboardLayoutPicker;
        private Button editFullDictionaryButton;
        private Button editUserDictionaryButton;
        private Label editFullDictionaryLabel;
        private Label editUserDictionaryLabel;
        private Button saveButton;
        private Label saveButtonLabel;
        private Button upgradeNowButton;
        private Label upgradeNowLabel;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label2;
        private Label label1;
        private CheckBox sendTempChars;

        /// <summary>
        /// The Form1 that opened this dialog; every setting is read from it and written back to it.
        /// </summary>
        private Form1 parent;

        /// <summary>
        /// A null parentForm throws at the trial check, since nothing tests it first.
        /// </summary>
        public optionForm(Form1 parentForm)
        {
            parent = parentForm;
            // Must run before any control is touched below, because the control fields are only
            // created inside it.
            InitializeComponent();

            // Normally the "edit word lists" buttons on the trial
            // version will be disabled.  Enable the "upgrade now"
            // button instead.
            if (parentForm.getTrialStatus())
            {
                // First, do the upgrade stuff.
                upgradeNowButton.Show();
                upgradeNowLabel.Show();

                // Then, turn off editing word lists.
                editUserDictionaryButton.Enabled = false;
                // Labels are hidden rather than disabled so no editing instructions appear for
                // buttons that cannot be used.
                editUserDictionaryLabel.Hide();

                editFullDictionaryButton.Enabled = false;
                editFullDictionaryLabel.Hide();

                // The save hint only concerns dictionary files, which trial users cannot open
                // here.
                saveButtonLabel.Hide();
            }
            else
            {
                // The full version has no need for the upgrade controls.

                upgradeNowButton.Hide();
                // The full version shows only the two edit buttons and their labels in the word
                // list group.
                upgradeNowLabel.Hide();
            }

            // Set the layout for this copy of the dialog
            keyboardLayoutPicker.Text = parent.getKeyboardLayout();

            // Set the text mode for this copy of the dialog
            sendTempChars.Checked = parent.getTextTestStatus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not components was disposed, so the form's own controls are still
            // released.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(optionForm));
            this.keyboardLayoutPicker = new ComboBox();
            this.editFullDictionaryButton = new Button();
            this.editUserDictionaryButton = new Button();
            this.editFullDictionaryLabel = new Label();
            this.editUserDictionaryLabel = new Label();
            this.saveButton = new Button();
            this.saveButtonLabel = new Label();
            this.upgradeNowButton = new Button();
            this.upgradeNowLabel = new Label();
            this.groupBox1 = new GroupBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.sendTempChars = new CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // keyboardLayoutPicker
            //
            this.keyboardLayoutPicker.DropDownStyle = ComboBoxStyle.DropDownList;
            this.keyboardLayoutPicker.FormattingEnabled = true;
            this.keyboardLayoutPicker.Items.AddRange(new object[] {
                "QWERTY",
                "QWERTY_offset",
                "Dvorak",
                "Dvorak_offset",
                "Colemak",
                "Colemak_offset",
                "Spanish",
                "Spanish_offset"});
            this.keyboardLayoutPicker.Location = new Point(6, 19);
            this.keyboardLayoutPicker.Name = "keyboardLayoutPicker";
            this.keyboardLayoutPicker.Size = new Size(120, 21);
            this.keyboardLayoutPicker.TabIndex = 0;
            //
            // editFullDictionaryButton
            //
            this.editFullDictionaryButton.Location = new Point(6, 59);
            this.editFullDictionaryButton.Name = "editFullDictionaryButton";
            this.editFullDictionaryButton.Size = new Size(120, 23);
            this.editFullDictionaryButton.TabIndex = 3;
            this.editFullDictionaryButton.Text = "Edit Full Dictionary";
            this.editFullDictionaryButton.UseVisualStyleBackColor = true;
            this.editFullDictionaryButton.Click += new EventHandler(this.editFullDictionaryButton_Click);
            //
            // editUserDictionaryButton
            //
            this.editUserDictionaryButton.Location = new Point(6, 19);
            this.editUserDictionaryButton.Name = "editUserDictionaryButton";
            this.editUserDictionaryButton.Size = new Size(120, 23);
            this.editUserDictionaryButton.TabIndex = 2;
            this.editUserDictionaryButton.Text = "Edit User Dictionary";
            this.editUserDictionaryButton.UseVisualStyleBackColor = true;
            this.editUserDictionaryButton.Click += new EventHandler(this.editUserDictionaryButton_Click);
            //
            // editFullDictionaryLabel
            //
            this.editFullDictionaryLabel.Location = new Point(132, 59);
            this.editFullDictionaryLabel.Name = "editFullDictionaryLabel";
            this.editFullDictionaryLabel.Size = new Size(220, 29);
            this.editFullDictionaryLabel.TabIndex = 10;
            this.editFullDictionaryLabel.Text = "Add or delete words from the full word list. Use Ctrl-F to search for a particular word.";
            //
            // editUserDictionaryLabel
            //
            this.editUserDictionaryLabel.Location = new Point(132, 19);
            this.editUserDictionaryLabel.Name = "editUserDictionaryLabel";
            this.editUserDictionaryLabel.Size = new Size(220, 37);
            this.editUserDictionaryLabel.TabIndex = 11;
            this.editUserDictionaryLabel.Text = "For custom words like your name that don't show up in a standard dictionary.";
            //
            // saveButton
            //
            this.saveButton.Location = new Point(18, 200);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(120, 23);
            this.saveButton.TabIndex = 14;
            this.saveButton.Text = "Save and Close";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            //
            // saveButtonLabel
            //
            this.saveButtonLabel.Location = new Point(144, 205);
            this.saveButtonLabel.Name = "saveButtonLabel";
            this.saveButtonLabel.Size = new Size(241, 18);
            this.saveButtonLabel.TabIndex = 15;
            this.saveButtonLabel.Text = "Save any open dictionary files first.";
            //
            // upgradeNowButton
            //
            this.upgradeNowButton.Location = new Point(135, 54);
            this.upgradeNowButton.Name = "upgradeNowButton";
            this.upgradeNowButton.Size = new Size(120, 23);
            this.upgradeNowButton.TabIndex = 16;
            this.upgradeNowButton.Text = "Upgrade Now";
            this.upgradeNowButton.UseVisualStyleBackColor = true;
            this.upgradeNowButton.Click += new EventHandler(this.upgradeNowButton_Click);
            //
            // upgradeNowLabel
            //
            this.upgradeNowLabel.Location = new Point(135, 24);
            this.upgradeNowLabel.Name = "upgradeNowLabel";
            this.upgradeNowLabel.Size = new Size(195, 28);
            this.upgradeNowLabel.TabIndex = 17;
            this.upgradeNowLabel.Text = "Sorry, custom word lists aren't available in the trial version.";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.keyboardLayoutPicker);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(358, 49);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Keyboard Layout";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(132, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(215, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Offset: Ring types \"z\", middle types \"x\", etc.";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(132, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(221, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Standard: Pinky types \"z\", ring types \"x\", etc.";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.editUserDictionaryButton);
            this.groupBox2.Controls.Add(this.upgradeNowLabel);
            this.groupBox2.Controls.Add(this.editFullDictionaryButton);
            this.groupBox2.Controls.Add(this.upgradeNowButton);
            this.groupBox2.Controls.Add(this.editFullDictionaryLabel);
            this.groupBox2.Controls.Add(this.editUserDictionaryLabel);
            this.groupBox2.Location = new Point(12, 90);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(358, 95);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Word Lists";
            //
            // sendTempChars
            //
            this.sendTempChars.AutoSize = true;
            this.sendTempChars.Location = new Point(234, 70);
            this.sendTempChars.Name = "sendTempChars";
            this.sendTempChars.Size = new Size(135, 17);
            this.sendTempChars.TabIndex = 20;
            this.sendTempChars.Text = "Send Temp Characters";
            this.sendTempChars.UseVisualStyleBackColor = true;
            //
            // optionForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(382, 236);
            this.Controls.Add(this.sendTempChars);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.saveButtonLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "optionForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Save any text changes, and close the dialog
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Save any changes to the new layout.
            parent.changeKeyboardLayout(keyboardLayoutPicker.Text);
            // Both settings reach the parent only through this handler.
            parent.setTextTestStatus(sendTempChars.Checked);
            Close();
        }

        // Open the web store and the upgrade dialog, then
        // close the options dialog
        private void upgradeNowButton_Click(object sender, EventArgs e)
        {
            // Handle the various processes involved in an upgrade
            parent.openWebStoreInBrowser();
            parent.launchUpgradeWindow();
            // Runs only after both parent calls have returned.
            Close();
        }

        // Open the user dictionary file.
        private void editUserDictionaryButton_Click(object sender, EventArgs e)
        {
            // Figure out where the user dictionary is stored.
            string appDataDirectory
                = Environment.GetFolderPath(
                      Environment.SpecialFolder.ApplicationData);

            // Make sure the data directory exists.
            if (!Directory.Exists(appDataDirectory))
            {
                // Only the AppData folder itself is created; the OneHandKeyboard subfolder and the
                // file are not.
                Directory.CreateDirectory(appDataDirectory);
            }

            // Build the full path to the dictionary file.
            string dictFileName = "OneHandKeyboard\\user_dictionary.txt";
            string fullFileName = Path.Combine(appDataDirectory, dictFileName);

            // Open the file in its default editor so the user can edit it.
            Process.Start(fullFileName);
        }

        // Open the full word list for viewing or editing
        private void editFullDictionaryButton_Click(object sender, EventArgs e)
        {
            // Figure out where the full dictionary is stored.
            string appDataDirectory
                = Environment.GetFolderPath(
                      Environment.SpecialFolder.ApplicationData);

            // Make sure the data directory exists.
            if (!Directory.Exists(appDataDirectory))
            {
                Directory.CreateDirectory(appDataDirectory);
            }

            // Build the full path to the dictionary file.
            string dictFileName = "OneHandKeyboard\\full_dictionary.txt";
            // Same steps as the user dictionary handler, differing only in the file name
            // full_dictionary.txt.
            string fullFileName = Path.Combine(appDataDirectory, dictFileName);

            // Open the file in its default editor so the user can edit it.
            Process.Start(fullFileName);
        }
    }
}
