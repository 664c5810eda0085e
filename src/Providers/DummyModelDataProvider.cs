/*
 * Builds a sorted and grouped ICollectionView over a fixed list of DummyModel rows through chained
 * configuration calls. IsThreaded, SortBy and GroupBy only record settings in fields and return
 * the same instance; Run or RunThreadedWithCallback then reads those settings. Run builds the list
 * on the calling thread and returns the view directly. RunThreadedWithCallback builds a longer
 * list on a task, then creates the view and calls back on the caller's synchronization context.
 * Settings must be chained before either run method, because they are read only when the view is
 * built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Threading.Tasks;
using System.Threading;
using System.Linq.Expressions;
using FluentDemo.Data.Common;
using FluentDemo.Model;

namespace FluentDemo.Providers
{
    /// <summary>
    /// Summary description for DummyModelDataProvider
    /// </summary>
    public class DummyModelDataProvider
    {
        #region Constructor.
        public DummyModelDataProvider()
        {
        }
        #endregion
        #region Enums.
        /// <summary>
        /// Selects which description collection ApplySortOrGroup replaces.
        /// </summary>
        private enum SortOrGroup
        {
            Sort = 1,
            Group = 2
        }
        #endregion
        #region Locals.
        /// <summary>
        /// Only stamps each created row's FetchType; it does not choose which run method is used.
        /// </summary>
        private bool isThreaded = false;
        /// <summary>
        /// An empty name means the sort step is skipped; the group name below works the same way.
        /// </summary>
        private string sortDescription = string.Empty;
        private string groupDescription = string.Empty;
        private ListSortDirection sortDirection = ListSortDirection.Ascending;
        #endregion
        #region Fluent API
        //Note that almost every method returns the DummyModelDataProvider class. This allows us to chain method calls together.

        public DummyModelDataProvider IsThreaded()
        {
            isThreaded = true;
            return this;
        }

        public DummyModelDataProvider SortBy(Expression<Func<DummyModel, object>> sortExpression, ListSortDirection sortDirection)
        {
            // Only the name is kept, so a second SortBy call replaces the first rather than adding
            // a secondary sort.
            this.sortDescription = ObjectHelper.GetPropertyName<DummyModel>(sortExpression);
            this.sortDirection = sortDirection;
            return this;
        }

        public DummyModelDataProvider GroupBy(Expression<Func<DummyModel, object>> groupExpression)
        {
            this.groupDescription = ObjectHelper.GetPropertyName<DummyModel>(groupExpression);
            return this;
        }

        /// <summary>
        /// GetItems(false) yields the 11 base rows; sort is applied before grouping, so rows within
        /// each group keep the sort order.
        /// </summary>
        public ICollectionView Run()
        {
            //the collection view allows us to sort in code and keep this sort during view swaps - ie the model is being updated regularly.
            var collectionView = CollectionViewSource.GetDefaultView(this.GetItems(false));
            collectionView = this.ApplySortOrGroup(collectionView, SortOrGroup.Sort, this.sortDescription);
            collectionView = this.ApplySortOrGroup(collectionView, SortOrGroup.Group, this.groupDescription);
            return collectionView;
        }

      

        /// <summary>
        /// The callback is mandatory because it is the only way the result is returned.
        /// </summary>
        public void RunThreadedWithCallback(Action<ICollectionView> threadCallBack)
        {
            if (threadCallBack == null)
                throw new ApplicationException("threadCallBack can not be null");

            ICollectionView collectionView = null;

            // GetAll runs its result callback on the synchronization context captured here, so the
            // view is created and handed over on the calling thread.
            this.GetAll(data =>
            {
                // If data is null, the callback still runs and receives null.
                if (data != null)
                {
                    collectionView = CollectionViewSource.GetDefaultView(data);
                    collectionView = this.ApplySortOrGroup(collectionView, SortOrGroup.Sort, this.sortDescription);
                    collectionView = this.ApplySortOrGroup(collectionView, SortOrGroup.Group, this.groupDescription);
                }

                threadCallBack(collectionView);
            }, ex => { throw ex; });
        }
        #endregion
        #region Locals
        /// <summary>
        /// Replaces rather than appends: any earlier sort or group description on the view is
        /// cleared first.
        /// </summary>
        private ICollectionView ApplySortOrGroup(ICollectionView icv, SortOrGroup operation, string val)
        {
            if (string.IsNullOrEmpty(val))
                return icv;

            // DeferRefresh postpones the view refresh until the clear and add are both done, so
            // only one refresh happens.
            using (icv.DeferRefresh())
            {
                switch (operation)
                {
                    case SortOrGroup.Sort:
                        icv.SortDescriptions.Clear();
                        // Uses the stored sortDirection for the sort, whichever name is passed in.
                        icv.SortDescriptions.Add(new SortDescription(val, this.sortDirection));
                        break;

                    case SortOrGroup.Group:
                        icv.GroupDescriptions.Clear();
                        // Grouping ignores case with the invariant culture, so values such as "UK"
                        // and "uk" would fall into one group.
                        icv.GroupDescriptions.Add(new PropertyGroupDescription(val, null, StringComparison.InvariantCultureIgnoreCase));
                        break;
                }
            }
            return icv;
        }

        private List<DummyModel> GetItems(bool isAsync)
        {
            var items = new List<DummyModel>();
            // Every row gets the same FetchType, taken from isThreaded.
            items.Add(new DummyModel("UK", "alex", "porter", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("UK", "alex", "distell", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Greece", "sam", "bard", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Brazil", "sarah", "burns", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Australia", "gabriel", "barnett", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Australia", "gabe", "burns", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Ireland", "hale", "yeds", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("New Zealand", "harlen", "frets", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Australia", "ryan", "oberon", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Australia", "tim", "meadows", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            items.Add(new DummyModel("Thailand", "dwayne", "zarconi", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));

            // The async path adds three rows: 14 items instead of 11, and Australia grows from 4
            // to 6 rows when grouped by Location.
            if (isAsync)
            {
                items.Add(new DummyModel("Australia", "elvis", "maandrake", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
                items.Add(new DummyModel("Australia", "tony", "montana", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
                items.Add(new DummyModel("Ireland", "esmerelda", "klakenhoffen", isThreaded ? ThreadingModel.Threaded : ThreadingModel.NotThreaded));
            }
            return items.ToList();
        }

        private void GetAll(Action<IEnumerable<DummyModel>> resultCallback, Action<Exception> errorCallback)
        {
            // Exceptions from GetItems are caught inside the task and carried in SearchResult, so
            // the continuation can route them by checking Error.
            var task = Task.Factory.StartNew<SearchResult<IEnumerable<DummyModel>>>(() =>
            {
                try
                {
                    return new SearchResult<IEnumerable<DummyModel>>(GetItems(true), null);
                }
                catch (Exception ex)
                {
                    return new SearchResult<IEnumerable<DummyModel>>(null, ex);
                }
            });

            // FromCurrentSynchronizationContext needs a current context, such as the WPF
            // dispatcher thread; without one it throws InvalidOperationException.
            task.ContinueWith(r =>
            {
                if (r.Result.Error != null)
                {
                    errorCallback(r.Result.Error);
                }
                else {
                    resultCallback(r.Result.Package);
                }
            },
            CancellationToken.None,
            TaskContinuationOptions.None,
            TaskScheduler.FromCurrentSynchronizationContext());
        }
        #endregion
    }
}
