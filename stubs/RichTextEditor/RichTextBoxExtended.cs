// Stand-in for the extended rich text editor control that EditorForm holds, which no package
// registry serves here. A Font button sets the editor's font, and when syntaxFile names a syntax
// file (DataSet XML with a table Keyword, columns Word and Color, as the Syntax Highlighting
// Utility writes it) each whole word listed there is coloured in its colour, on load and as typed.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RichTextEditor
{
    public class RichTextBoxExtended : UserControl
    {
        private readonly RichTextBox richTextBox = new RichTextBox();
        private DataTable keywords;
        private string syntaxFilePath;
        private bool colouring;

        public RichTextBoxExtended()
        {
            Button fontButton = new Button { Text = "&Font...", Dock = DockStyle.Top };
            fontButton.Click += FontButton_Click;
            richTextBox.Dock = DockStyle.Fill;
            richTextBox.TextChanged += delegate { ColourKeywords(); };
            richTextBox.FontChanged += delegate { ColourKeywords(); };
            // A line that wraps in a narrow box and joins again when the box grows loses its colours.
            richTextBox.SizeChanged += delegate { ColourKeywords(); };
            Load += delegate { ColourKeywords(); };
            Controls.Add(richTextBox);
            Controls.Add(fontButton);
        }

        public RichTextBox RichTextBox
        {
            get { return richTextBox; }
        }

        public string syntaxFile
        {
            get { return syntaxFilePath; }
            set
            {
                syntaxFilePath = value;
                keywords = null;
                if (!string.IsNullOrEmpty(value) && File.Exists(value))
                {
                    DataSet syntax = new DataSet();
                    syntax.ReadXml(value);
                    keywords = syntax.Tables["Keyword"];
                }
                ColourKeywords();
            }
        }

        private void FontButton_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = richTextBox.Font;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                richTextBox.Font = fontDialog.Font;
            }
        }

        private void ColourKeywords()
        {
            if (keywords == null || colouring)
            {
                return;
            }
            colouring = true;
            int selectionStart = richTextBox.SelectionStart;
            int selectionLength = richTextBox.SelectionLength;
            richTextBox.SelectAll();
            richTextBox.SelectionColor = richTextBox.ForeColor;
            foreach (DataRow keyword in keywords.Rows)
            {
                string word = keyword["Word"] as string;
                if (string.IsNullOrEmpty(word))
                {
                    continue;
                }
                Color colour = Color.FromName(keyword["Color"] as string ?? string.Empty);
                foreach (Match match in Regex.Matches(richTextBox.Text, @"\b" + Regex.Escape(word) + @"\b", RegexOptions.IgnoreCase))
                {
                    richTextBox.Select(match.Index, match.Length);
                    richTextBox.SelectionColor = colour;
                }
            }
            richTextBox.Select(selectionStart, selectionLength);
            colouring = false;
        }
    }
}
