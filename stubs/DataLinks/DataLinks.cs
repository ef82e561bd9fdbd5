// Stand-in for the ADODB and MSDASC COM libraries behind the Connection Wizard: Windows' Data Link
// dialog, which Mono can't reach. A plain dialog edits the connection string, and the storage calls
// write and read the .UDL file.
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ADODB
{
    public interface Connection
    {
        string ConnectionString { get; set; }
    }

    public class ConnectionClass : Connection
    {
        public string ConnectionString { get; set; }
    }
}

namespace MSDASC
{
    public class DataLinksClass
    {
        private const string UdlHeader = "[oledb]\r\n; Everything after this line is an OLE DB initstring\r\n";

        /// <summary>
        /// Returns a new ADODB connection with the string typed in, or null when cancelled.
        /// </summary>
        public object PromptNew()
        {
            string connectionString = Prompt(string.Empty);
            if (connectionString == null)
            {
                return null;
            }
            ADODB.Connection connection = new ADODB.ConnectionClass();
            connection.ConnectionString = connectionString;
            return connection;
        }

        /// <summary>
        /// Edits the connection's string; false when cancelled, leaving it unchanged.
        /// </summary>
        public bool PromptEdit(ref object connection)
        {
            ADODB.Connection adoConnection = (ADODB.Connection)connection;
            string connectionString = Prompt(adoConnection.ConnectionString);
            if (connectionString == null)
            {
                return false;
            }
            adoConnection.ConnectionString = connectionString;
            return true;
        }

        /// <summary>
        /// createFlags is ignored here and any existing file is always overwritten, whereas the
        /// Windows data-link call uses this argument as a creation disposition that can refuse to
        /// replace an existing file.
        /// </summary>
        public void WriteStringToStorage(string fileName, string initializationString, uint createFlags)
        {
            string folder = Path.GetDirectoryName(fileName.Replace('\\', Path.DirectorySeparatorChar));
            if (folder.Length > 0)
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(fileName, UdlHeader + initializationString + "\r\n", Encoding.Unicode);
        }

        public void LoadStringFromStorage(string fileName, out string initializationString)
        {
            initializationString = File.ReadAllText(fileName).Replace(UdlHeader, string.Empty).TrimEnd('\r', '\n');
        }

        private static string Prompt(string connectionString)
        {
            Form dialog = new Form();
            dialog.Text = "Data Link Properties";
            dialog.ClientSize = new Size(420, 110);
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.StartPosition = FormStartPosition.CenterScreen;
            dialog.Controls.Add(new Label { Text = "Connection string:", Location = new Point(12, 12), AutoSize = true });
            TextBox connectionTextBox = new TextBox { Text = connectionString };
            connectionTextBox.SetBounds(12, 34, 396, 20);
            dialog.Controls.Add(connectionTextBox);
            Button okButton = new Button { Text = "OK", Location = new Point(252, 72), DialogResult = DialogResult.OK };
            Button cancelButton = new Button { Text = "Cancel", Location = new Point(333, 72), DialogResult = DialogResult.Cancel };
            dialog.Controls.Add(okButton);
            dialog.Controls.Add(cancelButton);
            dialog.AcceptButton = okButton;
            dialog.CancelButton = cancelButton;
            return dialog.ShowDialog() == DialogResult.OK ? connectionTextBox.Text : null;
        }
    }
}
