/*
 * Shows a RichTextBoxExtended that fills the window above a Close button docked at the bottom. The
 * form adds no logic, and the editor field is public so the caller can reach it directly. Close
 * and Escape both return DialogResult.OK, but the title-bar close box returns Cancel.
 */
using System;
using System.Windows.Forms;

namespace SqlDbValidator
{
    /// <summary>
    /// Modal editor for a query, connection string or notes. The caller sets the text, font and
    /// syntax file on myRichTextBoxExtended before ShowDialog and reads the text and font back
    /// once the window closes.
    /// </summary>
    public class EditorForm : Form
    {
        public RichTextEditor.RichTextBoxExtended myRichTextBoxExtended;
        private Button CloseMeButton;
        private System.ComponentModel.IContainer components = null;

        public EditorForm()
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
            this.myRichTextBoxExtended = new RichTextEditor.RichTextBoxExtended();
            this.CloseMeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // myRichTextBoxExtended
            // 
            this.myRichTextBoxExtended.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myRichTextBoxExtended.Name = "myRichTextBoxExtended";
            this.myRichTextBoxExtended.TabIndex = 0;
            // 
            // CloseMeButton
            // 
            this.CloseMeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CloseMeButton.Name = "CloseMeButton";
            this.CloseMeButton.TabIndex = 1;
            this.CloseMeButton.Text = "&Close";
            this.CloseMeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // EditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseMeButton;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.myRichTextBoxExtended);
            this.Controls.Add(this.CloseMeButton);
            this.Name = "EditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editor";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
