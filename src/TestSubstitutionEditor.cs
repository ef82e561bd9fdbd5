/*
 * A dialog that edits a text substitution (text to replace, replacement text and a formatted flag)
 * held in static fields on MainForm. The constructor copies those fields into the edit boxes and
 * into private working copies. Apply updates only the working copies, Exit writes them back to
 * MainForm and closes, and Cancel reloads from MainForm and closes, so MainForm stays unchanged.
 * Check Formatting is enabled only while the checkbox is ticked; it test-runs String.Format on the
 * replacement text.
 */
namespace SqlDbValidator
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.Win32;


	public class TestSubstitutionEditor : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label label1;
		private Label label2;
		private Button ApplyButton;
		private Button ExitButton;
		private TextBox TextToReplaceEditbox;
		private TextBox ReplacementTextEditbox;
		private Button CancelMeButton;
		private CheckBox formattedCheckBox;
		private Button checkFormattingButton;
		private HelpProvider helpProvider1;
		/// <summary>
		/// These are working copies that only Exit publishes to MainForm, so edits that were never
		/// applied are lost on Exit.
		/// </summary>
		private string myTextToReplace,myReplacementText;
		private string myFormattedValue;

		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose(); 
				}
			}
			base.Dispose( disposing );
		}
		
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestSubstitutionEditor));
			this.TextToReplaceEditbox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ApplyButton = new System.Windows.Forms.Button();
			this.ExitButton = new System.Windows.Forms.Button();
			this.ReplacementTextEditbox = new System.Windows.Forms.TextBox();
			this.CancelMeButton = new System.Windows.Forms.Button();
			this.formattedCheckBox = new System.Windows.Forms.CheckBox();
			this.checkFormattingButton = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// TextToReplaceEditbox
			// 
			this.helpProvider1.SetHelpKeyword(this.TextToReplaceEditbox, "Text To Replace");
			this.helpProvider1.SetHelpNavigator(this.TextToReplaceEditbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.TextToReplaceEditbox.Location = new System.Drawing.Point(15, 26);
			this.TextToReplaceEditbox.Name = "TextToReplaceEditbox";
			this.helpProvider1.SetShowHelp(this.TextToReplaceEditbox, true);
			this.TextToReplaceEditbox.Size = new System.Drawing.Size(260, 20);
			this.TextToReplaceEditbox.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(90, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Text To &Replace:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(97, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Re&placement Text:";
			// 
			// ApplyButton
			// 
			this.helpProvider1.SetHelpKeyword(this.ApplyButton, "Apply Substitutions Button");
			this.helpProvider1.SetHelpNavigator(this.ApplyButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.ApplyButton.Location = new System.Drawing.Point(15, 241);
			this.ApplyButton.Name = "ApplyButton";
			this.helpProvider1.SetShowHelp(this.ApplyButton, true);
			this.ApplyButton.Size = new System.Drawing.Size(75, 23);
			this.ApplyButton.TabIndex = 4;
			this.ApplyButton.Text = "&Apply";
			this.ApplyButton.UseVisualStyleBackColor = true;
			this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
			// 
			// ExitButton
			// 
			this.ExitButton.Location = new System.Drawing.Point(105, 241);
			this.ExitButton.Name = "ExitButton";
			this.ExitButton.Size = new System.Drawing.Size(75, 23);
			this.ExitButton.TabIndex = 5;
			this.ExitButton.Text = "&Exit";
			this.ExitButton.UseVisualStyleBackColor = true;
			this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
			// 
			// ReplacementTextEditbox
			// 
			this.helpProvider1.SetHelpKeyword(this.ReplacementTextEditbox, "Replacement Text");
			this.helpProvider1.SetHelpNavigator(this.ReplacementTextEditbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.ReplacementTextEditbox.Location = new System.Drawing.Point(15, 76);
			this.ReplacementTextEditbox.Multiline = true;
			this.ReplacementTextEditbox.Name = "ReplacementTextEditbox";
			this.ReplacementTextEditbox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.helpProvider1.SetShowHelp(this.ReplacementTextEditbox, true);
			this.ReplacementTextEditbox.Size = new System.Drawing.Size(260, 108);
			this.ReplacementTextEditbox.TabIndex = 1;
			// 
			// CancelMeButton
			// 
			this.CancelMeButton.Location = new System.Drawing.Point(200, 241);
			this.CancelMeButton.Name = "CancelMeButton";
			this.CancelMeButton.Size = new System.Drawing.Size(75, 23);
			this.CancelMeButton.TabIndex = 6;
			this.CancelMeButton.Text = "&Cancel";
			this.CancelMeButton.UseVisualStyleBackColor = true;
			this.CancelMeButton.Click += new System.EventHandler(this.CancelMeButton_Click);
			// 
			// formattedCheckBox
			// 
			this.formattedCheckBox.AutoSize = true;
			this.helpProvider1.SetHelpKeyword(this.formattedCheckBox, "Formatted Text Check Box");
			this.helpProvider1.SetHelpNavigator(this.formattedCheckBox, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.formattedCheckBox.Location = new System.Drawing.Point(15, 207);
			this.formattedCheckBox.Name = "formattedCheckBox";
			this.helpProvider1.SetShowHelp(this.formattedCheckBox, true);
			this.formattedCheckBox.Size = new System.Drawing.Size(97, 17);
			this.formattedCheckBox.TabIndex = 2;
			this.formattedCheckBox.Text = "Formatted &Text";
			this.formattedCheckBox.UseVisualStyleBackColor = true;
			this.formattedCheckBox.CheckedChanged += new System.EventHandler(this.formattedCheckBox_CheckedChanged);
			// 
			// checkFormattingButton
			// 
			this.helpProvider1.SetHelpKeyword(this.checkFormattingButton, "Check Formatted Text");
			this.helpProvider1.SetHelpNavigator(this.checkFormattingButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
			this.checkFormattingButton.Location = new System.Drawing.Point(140, 203);
			this.checkFormattingButton.Name = "checkFormattingButton";
			this.helpProvider1.SetShowHelp(this.checkFormattingButton, true);
			this.checkFormattingButton.Size = new System.Drawing.Size(135, 23);
			this.checkFormattingButton.TabIndex = 3;
			this.checkFormattingButton.Text = "Check &Formatting";
			this.checkFormattingButton.UseVisualStyleBackColor = true;
			this.checkFormattingButton.Click += new System.EventHandler(this.checkFormattingButton_Click);
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "SQL DB Validator Help.chm";
			// 
			// TestSubstitutionEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 279);
			this.Controls.Add(this.checkFormattingButton);
			this.Controls.Add(this.formattedCheckBox);
			this.Controls.Add(this.CancelMeButton);
			this.Controls.Add(this.ReplacementTextEditbox);
			this.Controls.Add(this.ExitButton);
			this.Controls.Add(this.ApplyButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.TextToReplaceEditbox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TestSubstitutionEditor";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Test Substitution Editor";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public TestSubstitutionEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			TextToReplaceEditbox.Text = MainForm.textToReplace;
			ReplacementTextEditbox.Text = MainForm.replacementText;

			myTextToReplace=MainForm.textToReplace;
			myReplacementText=MainForm.replacementText;
			myFormattedValue=MainForm.formattedValue;

			// Any value other than "true", including an empty string, leaves the box unchecked.
			if(myFormattedValue=="true")
			{
				formattedCheckBox.Checked=true;
			}
			else
			{
				formattedCheckBox.Checked=false;
				// The box starts clear, so no change event disables the button.
				checkFormattingButton.Enabled=false;
			}
		}

		private void ExitButton_Click(object sender, System.EventArgs e)
		{
			MainForm.textToReplace=myTextToReplace;
			MainForm.replacementText=myReplacementText;
			MainForm.formattedValue=myFormattedValue;

			this.Close();
		}

		private void ApplyButton_Click(object sender, System.EventArgs e)
		{
			myTextToReplace=TextToReplaceEditbox.Text;
			myReplacementText=ReplacementTextEditbox.Text;
			
			// If either box is empty, the flag is set to an empty string, a third state besides
			// "true" and "false", which Exit then stores in MainForm.
			if(myTextToReplace.Length==0)
			{
				myFormattedValue=String.Empty;
			}
			else if(myReplacementText.Length==0)
			{
				myFormattedValue=String.Empty;
			}
			else if(formattedCheckBox.Checked)
			{
				myFormattedValue="true";
			}
			else
			{
				myFormattedValue="false";
			}
		}

		private void CancelMeButton_Click(object sender, System.EventArgs e)
		{
			myTextToReplace=MainForm.textToReplace;
			myReplacementText=MainForm.replacementText;
			myFormattedValue=MainForm.formattedValue;

			this.Close();
		}

		private void formattedCheckBox_CheckedChanged(object sender,EventArgs e)
		{
			if(formattedCheckBox.Checked)
			{
				checkFormattingButton.Enabled=true;
			}
			else
			{
				checkFormattingButton.Enabled=false;
			}
		}

		private void checkFormattingButton_Click(object sender,EventArgs e)
		{
			string formatMask,mask2;
			string[] propertyListArray;

			char[] delimiterChars={','};

			try
			{
				formatMask=ReplacementTextEditbox.Text;
				// The text is split at its last double quote: everything up to and including it is
				// the format mask, and the rest is a comma-separated argument list. For
				// "{0}-{1}",a,b the mask is "{0}-{1}" with its quotes, the remainder ",a,b"
				// becomes ["a","b"], and the result is "a-b" in quotes. With no quote, LastIndexOf
				// gives -1, so the mask is empty and the whole text becomes the argument list.
				mask2=formatMask.Substring(0,(formatMask.LastIndexOf('"')+1));
				formatMask=formatMask.Substring((formatMask.LastIndexOf('"')+1));
				// Leading commas are dropped so the first argument is not an empty element.
				formatMask=formatMask.TrimStart(delimiterChars);
				formatMask=formatMask.Trim();
				propertyListArray=formatMask.Split(delimiterChars);
				string processedString;
				// A placeholder index beyond the argument count, such as {2} with two items,
				// raises a FormatException.
				processedString=String.Format(mask2,propertyListArray);

				MessageBox.Show("Format OK"+Environment.NewLine+"Formatted text is "+Environment.NewLine+processedString,"Format Check",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			catch(ArgumentNullException argumentNullExceptionError)
			{
				MessageBox.Show("Format failed due to null reference in argument list."+Environment.NewLine+argumentNullExceptionError.Message,"Format Check",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(FormatException formatExceptionError)
			{
				MessageBox.Show("Format is invalid."+Environment.NewLine+formatExceptionError.Message,"Format Check",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception standardExceptionError)
			{
				MessageBox.Show("Format check failed because:"+Environment.NewLine+standardExceptionError.Message,"Format Check",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}

}
