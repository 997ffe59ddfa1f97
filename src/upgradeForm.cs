/*
 * A fixed-size window with one message and a Close button. Form1.launchUpgradeWindow shows it
 * modeless with the main window as owner, and Close just closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OneHandKeyboard
{
    /// <summary>
    /// Shown by Upgrade Now while the store page is open in the browser, where the purchase is made.
    /// </summary>
    public class upgradeForm : Form
    {
        private Label upgradeLabel;
        private Button closeButton;

        public upgradeForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.upgradeLabel = new Label();
            this.closeButton = new Button();
            this.SuspendLayout();
            //
            // upgradeLabel
            //
            this.upgradeLabel.Location = new Point(12, 12);
            this.upgradeLabel.Name = "upgradeLabel";
            this.upgradeLabel.Size = new Size(260, 42);
            this.upgradeLabel.TabIndex = 0;
            this.upgradeLabel.Text = "The store page has opened in your browser. Finish buying the full version there.";
            //
            // closeButton
            //
            this.closeButton.Location = new Point(152, 60);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(120, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            //
            // upgradeForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 95);
            this.Controls.Add(this.upgradeLabel);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "upgradeForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Upgrade";
            this.ResumeLayout(false);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
