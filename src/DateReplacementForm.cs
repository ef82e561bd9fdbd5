/*
 * Holds two static strings on MainForm in a modal dialog. The constructor copies them into the two
 * boxes after InitializeComponent has created those boxes. The OK click handler copies the boxes
 * back and closes the dialog. Escape, the Cancel button and the close box all end the dialog
 * without writing anything.
 */
using System;
using System.Windows.Forms;

namespace SqlDbValidator
{
    /// <summary>
    /// Edits the global date replacement pair through MainForm.textToReplace and
    /// MainForm.replacementText: OK writes the two boxes back, Cancel leaves them as they were.
    /// </summary>
    public class DateReplacementForm : Form
    {
        private Label label1;
        private Label label2;
        private TextBox DateToReplaceEditbox;
        private TextBox DateReplacementEditbox;
        private Button OKButton;
        private Button CancelMeButton;
        private System.ComponentModel.IContainer components = null;

        public DateReplacementForm()
        {
            InitializeComponent();

            DateToReplaceEditbox.Text = MainForm.textToReplace;
            DateReplacementEditbox.Text = MainForm.replacementText;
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
            this.label2 = new System.Windows.Forms.Label();
            this.DateToReplaceEditbox = new System.Windows.Forms.TextBox();
            this.DateReplacementEditbox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelMeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Date Text To &Replace:";
            // 
            // DateToReplaceEditbox
            // 
            this.DateToReplaceEditbox.Location = new System.Drawing.Point(15, 26);
            this.DateToReplaceEditbox.Name = "DateToReplaceEditbox";
            this.DateToReplaceEditbox.Size = new System.Drawing.Size(260, 20);
            this.DateToReplaceEditbox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            this.label2.Text = "Date Re&placement Text:";
            // 
            // DateReplacementEditbox
            // 
            this.DateReplacementEditbox.Location = new System.Drawing.Point(15, 76);
            this.DateReplacementEditbox.Name = "DateReplacementEditbox";
            this.DateReplacementEditbox.Size = new System.Drawing.Size(260, 20);
            this.DateReplacementEditbox.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(119, 112);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "&OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelMeButton
            // 
            this.CancelMeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelMeButton.Location = new System.Drawing.Point(200, 112);
            this.CancelMeButton.Name = "CancelMeButton";
            this.CancelMeButton.Size = new System.Drawing.Size(75, 23);
            this.CancelMeButton.TabIndex = 3;
            this.CancelMeButton.Text = "&Cancel";
            // 
            // DateReplacementForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelMeButton;
            this.ClientSize = new System.Drawing.Size(292, 149);
            this.Controls.Add(this.CancelMeButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.DateReplacementEditbox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DateToReplaceEditbox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DateReplacementForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Global Date Replacement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // The statics change as soon as OK is clicked, so a caller that sees DialogResult.OK
            // reads values that are already updated.
            MainForm.textToReplace = DateToReplaceEditbox.Text;
            MainForm.replacementText = DateReplacementEditbox.Text;
            // The OK button has no DialogResult of its own, so the dialog closes only because this
            // line sets one; without it the window would stay open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
