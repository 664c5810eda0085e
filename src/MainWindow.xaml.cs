using System.Windows;
using FluentDemo.ViewModels;

namespace FluentDemo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Constructor
        public MainWindow()
        {
            // The view model is expected to come from the XAML, since none is set here.
            InitializeComponent();
            // Fills the grid at start, once the window has loaded.
            this.Loaded += (sender, e) => ((MainWindowViewModel)this.DataContext).ViewLoadedCommand.Execute(null);
        }
        #endregion
    }
}
