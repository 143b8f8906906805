/*
 * Connects the main window to one Server: its commands open a TransferView and start the transfer
 * on a pool thread, and its read-only properties pass the server's values on, formatted for
 * display. Failures reported by the server become error message boxes shown on the window's
 * thread.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using SRF.Command;
using SRF.Resources;
using SRF.View;

namespace SRF.ViewModel
{
    public class MainViewModel : INotifyPropertyChanged
    {
        private readonly Server server;
        private readonly MainView window;

        public MainViewModel(Server server, MainView window)
        {
            this.server = server;
            this.window = window;
            SendCommand = new RelayCommand(Send);
            ReceiveCommand = new RelayCommand(Receive);
            ExitCommand = new RelayCommand(o => window.Close());
            // The server's values reach the window under the same names; Items joins two of them.
            server.PropertyChanged += (s, e) => OnPropertyChanged(
                e.PropertyName == nameof(Server.ItemsDone) || e.PropertyName == nameof(Server.ItemsCount) ? nameof(Items) : e.PropertyName);
            // ServerError is raised on the transfer's pool thread, so the message box is posted to
            // the window's dispatcher rather than shown directly.
            server.ServerError += (s, e) => window.Dispatcher.BeginInvoke(() =>
                MessageBox.Show(window, e.Exception.Message, Resource.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public RelayCommand SendCommand { get; private set; }

        public RelayCommand ReceiveCommand { get; private set; }

        public RelayCommand ExitCommand { get; private set; }

        public string Action
        {
            get { return server.Action; }
        }

        public string CurrentFile
        {
            get { return server.CurrentFile; }
        }

        public string Items
        {
            // Example: with two folders created out of six items this shows 2/6.
            get { return server.ItemsDone + "/" + server.ItemsCount; }
        }

        public string TotalSize
        {
            get { return Format(server.TotalSize); }
        }

        public string Speed
        {
            get { return Format(server.Speed) + "/s"; }
        }

        public int CurrentProgress
        {
            get { return server.CurrentProgress; }
        }

        public int TotalProgress
        {
            get { return server.TotalProgress; }
        }

        /// <summary>
        /// Asks before the window closes; No keeps it open.
        /// </summary>
        public void ShutdownApplication(object sender, CancelEventArgs e)
        {
            if (MessageBox.Show(window, Resource.ExitMessage, Resource.ExitTitle, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                e.Cancel = true;
        }

        private void Send(object parameter)
        {
            var dialog = new TransferView(true) { Owner = window };
            if (dialog.ShowDialog() == true)
            {
                // Both values are read here, on the window's thread, because the dialog's text
                // boxes can't be read from the pool thread that runs the transfer.
                string address = dialog.Address, path = dialog.Path;
                // Send returns only when the transfer ends, so it runs off the window's thread to
                // keep the window responsive.
                Task.Run(() => server.Send(address, path));
            }
        }

        private void Receive(object parameter)
        {
            var dialog = new TransferView(false) { Owner = window };
            if (dialog.ShowDialog() == true)
            {
                var folder = dialog.Path;
                // Receive blocks while waiting for a sender, hence the pool thread.
                Task.Run(() => server.Receive(folder));
            }
        }

        private static string Format(long bytes)
        {
            // Binary units: below 1024 the plain count, e.g. 500 and Resource.Byte; below 1 MiB,
            // kilobytes with up to two decimals, e.g. 1536 gives 1.5; above, megabytes, e.g.
            // 3145745 gives 3 because 3.0000162 rounds to 3 at two decimals.
            if (bytes < 1024)
                return bytes + " " + Resource.Byte;
            if (bytes < 1024 * 1024)
                return (bytes / 1024.0).ToString("0.##") + " " + Resource.KByte;
            return (bytes / (1024.0 * 1024)).ToString("0.##") + " " + Resource.MByte;
        }

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
