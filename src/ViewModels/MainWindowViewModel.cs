/*
 * Binds the main window to a grouped, sorted view of DummyModel rows exposed as DemoData. Four
 * commands each rebuild DemoData through a new DummyModelDataProvider. The synchronous paths
 * assign the view directly. The async path receives it later through SetDemoData on the UI thread.
 * One command applies sorting and grouping with the ICollectionView extension methods after Run.
 */
#region Using Directives
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using FluentDemo.Commands;
using FluentDemo.Data.Common;
using FluentDemo.Model;
using FluentDemo.Providers;
#endregion
namespace FluentDemo.ViewModels
{
    /// <summary>
    /// Summary description for MainWindowViewModel
    /// </summary>
    public class MainWindowViewModel : INPCBase
    {
        #region Constructor
        public MainWindowViewModel()
        {
            // The single-delegate constructor makes every command always executable.
            this.ViewLoadedCommand = new SimpleCommand<object, object>(ExecuteViewLoadedCommand);
            this.PopulateAsyncCommand = new SimpleCommand<object, object>(ExecutePopulateAsyncCommand);
            this.PopulateSyncCommand = new SimpleCommand<object, object>(ExecutePopulateSyncCommand);
            this.InCorrectFluentAPIOrderCommand = new SimpleCommand<object, object>(ExecuteInCorrectFluentAPIOrderCommand);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Matches Action&lt;ICollectionView&gt; so it can serve as the threaded provider callback.
        /// </summary>
        void SetDemoData(ICollectionView icv)
        {
            this.DemoData = icv;
        }
        #endregion
        #region Properties
        public SimpleCommand<object, object> ViewLoadedCommand { get; private set; }
        public SimpleCommand<object, object> PopulateAsyncCommand { get; private set; }
        public SimpleCommand<object, object> PopulateSyncCommand { get; private set; }
        public SimpleCommand<object, object> InCorrectFluentAPIOrderCommand { get; private set; }

        public ICollectionView DemoData
        {
            get { return demoData; }
            set
            {
                // Reference comparison means only a different view instance raises
                // PropertyChanged; each rebuild wraps a new list, so it yields a new view.
                if (demoData != value)
                {
                    demoData = value; 
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs("DemoData"));
                }
            }
        }
        #endregion
        #region Locals
        private ICollectionView demoData;
        #endregion
        #region Commands
        /// <summary>
        /// The window triggers this once on Loaded, which produces the same initial data as the
        /// sync command.
        /// </summary>
        private void ExecuteViewLoadedCommand(object args)
        {
            this.PopulateSync();
        }

        private void ExecutePopulateAsyncCommand(object args)
        {
           this.PopulateAsync();
        }

        private void ExecutePopulateSyncCommand(object args)
        {
            this.PopulateSync();
        }

         /// <summary>
         /// Run is called before configuring, so the provider applies nothing, and the extension
         /// methods add an ascending LName sort and Location grouping to the returned view.
         /// </summary>
         private void ExecuteInCorrectFluentAPIOrderCommand(object args)
        {
            //Notice how we're on two lines... lack of fluency!
            var unfluentData = new DummyModelDataProvider().Run().SortBy(x => x.LName, ListSortDirection.Ascending);
            this.DemoData = unfluentData.GroupBy(x => x.Location);
        }

        private void PopulateAsync()
        {
            // Rows are sorted by LName descending within Location groups, and DemoData is set only
            // when the task's continuation runs.
            new DummyModelDataProvider().IsThreaded().SortBy(x => x.LName, ListSortDirection.Descending).GroupBy(x => x.Location).RunThreadedWithCallback(this.SetDemoData);
        }

        private void PopulateSync()
        {
            // Produces the 11-row view, for example the Australia group ordered oberon, meadows,
            // burns, barnett.
            this.DemoData = new DummyModelDataProvider().SortBy(x => x.LName, ListSortDirection.Descending).GroupBy(x => x.Location).Run();
        }
        #endregion
    }
}
