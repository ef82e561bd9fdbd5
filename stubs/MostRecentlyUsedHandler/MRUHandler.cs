// Stand-in for the MostRecentlyUsedHandler component (File > Recent Files), which no package
// registry serves here. It keeps the recent files, newest first and without repeats, in a file
// named StorageName in the user's application data folder, lists them under MruItem, and raises
// MRUItemClicked with the file of the item clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace MostRecentlyUsedHandler
{
    public enum StorageStyle
    {
        File
    }

    public delegate void MRUItemClickedHandler(object sender, MRUItemClickedEventArgs e);

    public class MRUItemClickedEventArgs : EventArgs
    {
        public MRUItemClickedEventArgs(string file)
        {
            File = file;
        }

        public string File { get; private set; }
    }

    public class MRUHandler : Component, ISupportInitialize
    {
        private readonly List<string> files = new List<string>();

        public MRUHandler(IContainer container)
        {
            container.Add(this);
        }

        public MenuItem MruItem { get; set; }
        public string StorageName { get; set; }
        public StorageStyle StorageStyle { get; set; }

        public event MRUItemClickedHandler MRUItemClicked;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (System.IO.File.Exists(StoragePath))
            {
                files.AddRange(System.IO.File.ReadAllLines(StoragePath));
            }
            FillMenu();
        }

        public void AddRecentlyUsedFile(string fileName)
        {
            files.Remove(fileName);
            files.Insert(0, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(StoragePath));
            System.IO.File.WriteAllLines(StoragePath, files.ToArray());
            FillMenu();
        }

        private string StoragePath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StorageName); }
        }

        private void FillMenu()
        {
            MruItem.MenuItems.Clear();
            foreach (string fileName in files)
            {
                string clickedFile = fileName;
                MruItem.MenuItems.Add(fileName, delegate
                {
                    if (MRUItemClicked != null)
                    {
                        MRUItemClicked(this, new MRUItemClickedEventArgs(clickedFile));
                    }
                });
            }
        }
    }
}
