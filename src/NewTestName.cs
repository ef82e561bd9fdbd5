/*
 * Asks for a single name in a modal dialog. The OK handler copies the box into testName and closes
 * the dialog. Cancel, Escape and the close box leave testName as it was. An empty box still gives
 * OK, with an empty name.
 */
using System;
using System.Windows.Forms;

namespace SqlDbValidator
{
    /// <summary>
    /// Asks for the name of a new or copied test. OK returns DialogResult.OK with testName set.
    /// </summary>
    public class NewTestName : Form
    {
        /// <summary>
        /// This is null on a new instance until OK is clicked, so read it only after ShowDialog
        /// returns OK.
        /// </summary>
        public string testName;
        private Label label1;
        private TextBox TestNameTextbox;
        private Button OKButton;
        private Button CancelMeButton;
        private System.ComponentModel.IContainer components = null;

        public NewTestName()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.TestNameTextbox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelMeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "&Test Name:";
            // 
            // TestNameTextbox
            // 
            this.TestNameTextbox.Location = new System.Drawing.Point(15, 26);
            this.TestNameTextbox.Name = "TestNameTextbox";
            this.TestNameTextbox.Size = new System.Drawing.Size(260, 20);
            this.TestNameTextbox.TabIndex = 0;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(119, 60);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "&OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelMeButton
            // 
            this.CancelMeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelMeButton.Location = new System.Drawing.Point(200, 60);
            this.CancelMeButton.Name = "CancelMeButton";
            this.CancelMeButton.Size = new System.Drawing.Size(75, 23);
            this.CancelMeButton.TabIndex = 2;
            this.CancelMeButton.Text = "&Cancel";
            // 
            // NewTestName
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelMeButton;
            this.ClientSize = new System.Drawing.Size(292, 97);
            this.Controls.Add(this.CancelMeButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.TestNameTextbox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NewTestName";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Test Name";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            testName = TestNameTextbox.Text;
            // The OK button has no DialogResult set in the designer, so this assignment is what
            // closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }
    }
}
