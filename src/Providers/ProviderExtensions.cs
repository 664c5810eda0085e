/*
 * Adds sort and group steps that work on an already built ICollectionView, so they can follow Run
 * in a chain. Each one appends a description and returns the same view.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using FluentDemo.Data.Common;
using FluentDemo.Model;
#endregion
namespace FluentDemo.Providers
{
    /// <summary>
    /// Summary description for ProviderExtensions
    /// </summary>
    public static class ProviderExtensions
    {
        #region Extension methods.
        public static ICollectionView SortBy(this ICollectionView icv, Expression<Func<DummyModel, object>> sortExpression, ListSortDirection sortDirection)
        {
            // Appends rather than clears, so repeated calls stack secondary sorts; the change is
            // not wrapped in DeferRefresh.
            icv.SortDescriptions.Add(new SortDescription(ObjectHelper.GetPropertyName<DummyModel>(sortExpression), sortDirection));
            return icv;
        }

        public static ICollectionView GroupBy(this ICollectionView icv, Expression<Func<DummyModel, object>> groupExpression)
        {
            icv.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription(ObjectHelper.GetPropertyName<DummyModel>(groupExpression)));
            return icv;
        }
        #endregion
    }
}
