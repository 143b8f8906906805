/*
 * A dialog that collects a peer address and a file or folder for sending, or only a destination
 * folder for receiving, and hands them back through Address and Path after OK closes it.
 */
using System;
using System.Windows;
using Microsoft.Win32;
using SRF.Resources;

namespace SRF.View
{
    /// <summary>
    /// Asks what to send and where (send), or the destination folder (receive).
    /// </summary>
    public partial class TransferView : Window
    {
        public TransferView(bool send)
        {
            InitializeComponent();
            Title = send ? Resource.SendTitle : Resource.ReceiveTitle;
            // Receiving needs only the folder, so the address and file choosers are hidden and
            // Path falls back to FolderText.
            if (!send)
                AddressPanel.Visibility = FilePanel.Visibility = Visibility.Collapsed;
        }

        public string Address
        {
            get { return AddressText.Text; }
        }

        /// <summary>
        /// The chosen file, else the chosen folder.
        /// </summary>
        public string Path
        {
            // After a file pick, FileText holds it and wins; after a folder pick, FileText is
            // empty and the folder is returned.
            get { return String.IsNullOrEmpty(FileText.Text) ? FolderText.Text : FileText.Text; }
        }

        private void ChooseFolder(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFolderDialog();
            if (dialog.ShowDialog(this) == true)
            {
                FolderText.Text = dialog.FolderName;
                // Clearing the other box keeps only the latest pick, so Path never mixes a file
                // and a folder.
                FileText.Text = String.Empty;
            }
        }

        private void ChooseFile(object sender, RoutedEventArgs e)
        {
            var dialog = new OpenFileDialog();
            if (dialog.ShowDialog(this) == true)
            {
                FileText.Text = dialog.FileName;
                FolderText.Text = String.Empty;
            }
        }

        private void OK(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
