/*
 * The grid holds the rows being edited, and the file is touched only by Open and Save As. Opening
 * builds an empty Syntax DataSet, reads the file into it and replaces the grid rows with its Word
 * and Color values, in file order. Saving builds the same empty DataSet, copies the committed grid
 * rows into it and writes it out. Both paths use NewSyntaxDataSet, so reader and writer agree on
 * the table and column names. Cancelling either file dialog changes nothing.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SqlDbValidator
{
    /// <summary>
    /// Makes and edits syntax highlighting files: a grid of Word and Color (a colour name) rows,
    /// read and written as DataSet XML with one table Keyword.
    /// </summary>
    public class SyntaxUtility : Form
    {
        private DataGridView KeywordGrid;
        private DataGridViewTextBoxColumn WordColumn;
        private DataGridViewTextBoxColumn ColorColumn;
        private Button OpenButton;
        private Button SaveAsButton;
        private Button CloseMeButton;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public SyntaxUtility()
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
            this.KeywordGrid = new System.Windows.Forms.DataGridView();
            this.WordColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OpenButton = new System.Windows.Forms.Button();
            this.SaveAsButton = new System.Windows.Forms.Button();
            this.CloseMeButton = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.KeywordGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // KeywordGrid
            // 
            this.KeywordGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.WordColumn, this.ColorColumn });
            this.KeywordGrid.Location = new System.Drawing.Point(12, 12);
            this.KeywordGrid.Name = "KeywordGrid";
            this.KeywordGrid.Size = new System.Drawing.Size(360, 300);
            this.KeywordGrid.TabIndex = 0;
            // 
            // WordColumn
            // 
            this.WordColumn.HeaderText = "Word";
            this.WordColumn.Name = "WordColumn";
            // 
            // ColorColumn
            // 
            this.ColorColumn.HeaderText = "Color";
            this.ColorColumn.Name = "ColorColumn";
            // 
            // OpenButton
            // 
            this.OpenButton.Location = new System.Drawing.Point(135, 324);
            this.OpenButton.Name = "OpenButton";
            this.OpenButton.Size = new System.Drawing.Size(75, 23);
            this.OpenButton.TabIndex = 1;
            this.OpenButton.Text = "&Open...";
            this.OpenButton.Click += new System.EventHandler(this.OpenButton_Click);
            // 
            // SaveAsButton
            // 
            this.SaveAsButton.Location = new System.Drawing.Point(216, 324);
            this.SaveAsButton.Name = "SaveAsButton";
            this.SaveAsButton.Size = new System.Drawing.Size(75, 23);
            this.SaveAsButton.TabIndex = 2;
            this.SaveAsButton.Text = "&Save As...";
            this.SaveAsButton.Click += new System.EventHandler(this.SaveAsButton_Click);
            // 
            // CloseMeButton
            // 
            this.CloseMeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseMeButton.Location = new System.Drawing.Point(297, 324);
            this.CloseMeButton.Name = "CloseMeButton";
            this.CloseMeButton.Size = new System.Drawing.Size(75, 23);
            this.CloseMeButton.TabIndex = 3;
            this.CloseMeButton.Text = "&Close";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Syntax files (*.xml)|*.xml";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Syntax files (*.xml)|*.xml";
            // 
            // SyntaxUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseMeButton;
            this.ClientSize = new System.Drawing.Size(384, 359);
            this.Controls.Add(this.CloseMeButton);
            this.Controls.Add(this.SaveAsButton);
            this.Controls.Add(this.OpenButton);
            this.Controls.Add(this.KeywordGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SyntaxUtility";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Syntax Highlighting Utility";
            ((System.ComponentModel.ISupportInitialize)(this.KeywordGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The Keyword table exists before any ReadXml, so Tables["Keyword"] is never null in
        /// OpenSyntaxFile, even for a file that has no keyword rows.
        /// </summary>
        private static DataSet NewSyntaxDataSet()
        {
            DataSet mySyntaxDataSet = new DataSet("Syntax");
            DataTable myKeywordTable = mySyntaxDataSet.Tables.Add("Keyword");
            myKeywordTable.Columns.Add("Word", typeof(string));
            myKeywordTable.Columns.Add("Color", typeof(string));
            return mySyntaxDataSet;
        }

        public void OpenSyntaxFile(string fileName)
        {
            DataSet mySyntaxDataSet = NewSyntaxDataSet();
            mySyntaxDataSet.ReadXml(fileName);
            // The grid is cleared only after ReadXml has returned, so a file that fails to parse
            // throws before any rows are lost.
            KeywordGrid.Rows.Clear();
            foreach (DataRow myRow in mySyntaxDataSet.Tables["Keyword"].Rows)
            {
                // Values are placed by position, with Word in the first grid column and Color in
                // the second. A row that lacks an element supplies DBNull for that cell.
                KeywordGrid.Rows.Add(myRow["Word"], myRow["Color"]);
            }
        }

        /// <summary>
        /// The schema is written too, so a file with no rows still opens with its Keyword table.
        /// </summary>
        public void SaveSyntaxFile(string fileName)
        {
            // This commits a cell that is still being typed in; without it, the last edit would
            // not reach the saved file.
            KeywordGrid.EndEdit();
            DataSet mySyntaxDataSet = NewSyntaxDataSet();
            foreach (DataGridViewRow myRow in KeywordGrid.Rows)
            {
                // The empty new-row line at the bottom of the grid is skipped, so it is not
                // written as a blank keyword.
                if (!myRow.IsNewRow)
                {
                    mySyntaxDataSet.Tables["Keyword"].Rows.Add(myRow.Cells[0].Value, myRow.Cells[1].Value);
                }
            }
            mySyntaxDataSet.WriteXml(fileName, XmlWriteMode.WriteSchema);
        }

        private void OpenButton_Click(object sender, System.EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                OpenSyntaxFile(openFileDialog1.FileName);
            }
        }

        private void SaveAsButton_Click(object sender, System.EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveSyntaxFile(saveFileDialog1.FileName);
            }
        }
    }
}
