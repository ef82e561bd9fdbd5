using System;
using Microsoft.Win32;

namespace SqlDbValidator
{
    class GetSetRegistry
    {
        //	Gets the registry Value as per the key
        public string GetRegistryValue(int keyValue)
        {
            // Specify the subkey to open, the second parameter
            // specifies write access for this subkey. Use true
            // as the second parameter when modifying or deleting subkeys and values.

            RegistryKey setting = Registry.CurrentUser.OpenSubKey("Software", true);
            // Opens HKCU\Software\CSQE for writing; a null result means the tool has never stored
            // a setting for this user.
            RegistryKey crntSetting = setting.OpenSubKey("CSQE",true);
            try
            {
                if (crntSetting == null)
                {
                    // On first run the key is created and nothing has been saved yet, so the caller
                    // gets an empty path.
                    crntSetting= setting.CreateSubKey("CSQE");
                    // This creates a subkey, not a value, so GetValue("CurrentFilePath") still returns
                    // null afterwards.
                    crntSetting.CreateSubKey("CurrentFilePath").Close();
                    return String.Empty;
                }

                // Only key 1, the last opened file path, is known; any other number yields an empty
                // string.
                switch (keyValue)
                {
                    case 1:
                        if (crntSetting.GetValue("CurrentFilePath") != null)
                        {
                            return (crntSetting.GetValue("CurrentFilePath").ToString());
                        }
                        return String.Empty;
                    default:
                        return String.Empty;
                }
            }
            finally
            {
                // Both keys are closed on every return.
                crntSetting.Close();
                setting.Close();
            }
        }

        //	Sets the registry value for the given key
        public void SetRegistryValue(int keyValue, string regValue)
        {
            //	Specify the subkey to open, the second parameter
            //	specifies write access for this subkey. Use true
            //	as the second parameter when modifying or deleting subkeys and values.
            RegistryKey setting = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey crntSetting = setting.OpenSubKey("CSQE", true);
            if (crntSetting == null)
            {
                setting.CreateSubKey("CSQE").Close();
                // Reopens the key with write access so that SetValue below succeeds on first use.
                crntSetting = setting.OpenSubKey("CSQE", true);
            }

            // Any number other than 1 is ignored and nothing is written.
            switch (keyValue)
            {
                case 1:
                    crntSetting.SetValue("CurrentFilePath", regValue);
                    break;
            }
            crntSetting.Close();
            setting.Close();
        }
    }
}
