/*
 * Creates the server, main window and view model at startup, then binds and shows the window.
 */
using System.Windows;
using System.ComponentModel;
using SRF.ViewModel;
using SRF.View;

namespace SRF
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            //Creazione e inizializzazione del ViewModel
            var server = new Server();
            var window = new MainView();
            var viewModel = new MainViewModel(server, window);
            
            // The closing handler receives CancelEventArgs, so the view model can cancel the
            // window closing.
            window.Closing += new CancelEventHandler(viewModel.ShutdownApplication);
            window.DataContext = viewModel;
            window.Show();
        }
    }
}
