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
        }
        #endregion
    }
}
