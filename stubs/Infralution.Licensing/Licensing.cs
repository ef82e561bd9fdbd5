// Stand-in for the Infralution.Licensing library, which no package registry serves here.
// The licence check stays in force: no key exists for this build, so GetLicense never returns a
// licence (its parameters are neither read nor decoded) and LicenseInstallForm refuses every key.
// EvaluationMonitor records the first day of use in the registry, so the evaluation period runs out.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Infralution.Licensing
{
    public class EncryptedLicense
    {
    }

    public class EncryptedLicenseProvider
    {
        public EncryptedLicense GetLicense(string licenseParameters, string licenseFile)
        {
            return null;
        }
    }

    /// <summary>
    /// Counts the days of use since the first day recorded under the product id in
    /// HKCU\Software\productId: 1 on that first day. Invalid when the record can't be read or lies
    /// in the future.
    /// </summary>
    public class EvaluationMonitor
    {
        private const string FirstUseValue = "FirstUseDate";

        public EvaluationMonitor(string productId)
        {
            RegistryKey productKey = Registry.CurrentUser.CreateSubKey("Software\\" + productId);
            object firstUse = productKey.GetValue(FirstUseValue);
            if (firstUse == null)
            {
                firstUse = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                productKey.SetValue(FirstUseValue, firstUse);
            }
            productKey.Close();

            DateTime firstUseDate;
            if (!DateTime.TryParseExact(firstUse.ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUseDate)
                || firstUseDate > DateTime.Today)
            {
                Invalid = true;
                return;
            }
            DaysInUse = (DateTime.Today - firstUseDate).Days + 1;
        }

        public int DaysInUse { get; private set; }
        public bool Invalid { get; private set; }
    }

    /// <summary>
    /// The licence dialog: a key box whose Install refuses every key, and Cancel, which returns null.
    /// </summary>
    public class LicenseInstallForm : Form
    {
        private readonly TextBox keyTextBox = new TextBox();

        public EncryptedLicense ShowDialog(string productName, string website, string licenseFile)
        {
            Text = "Install Licence - " + productName;
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Text = "Licence key (see " + website + "):", Location = new Point(12, 12), AutoSize = true });
            keyTextBox.SetBounds(12, 34, 336, 20);
            Controls.Add(keyTextBox);
            Button installButton = new Button { Text = "&Install", Location = new Point(192, 72) };
            installButton.Click += delegate
            {
                MessageBox.Show("The licence key is not valid.", productName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            Button cancelButton = new Button { Text = "&Cancel", Location = new Point(273, 72), DialogResult = DialogResult.Cancel };
            Controls.Add(installButton);
            Controls.Add(cancelButton);
            CancelButton = cancelButton;
            ShowDialog();
            return null;
        }
    }
}
