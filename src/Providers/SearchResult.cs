/*
 * Immutable pair holding either a result or the exception that prevented it;
 * DummyModelDataProvider checks Error first and reads Package only when Error is null.
 */
#region Using Directives
using System;
#endregion
namespace FluentDemo.Providers
{
    public class SearchResult<T>
    {
        #region Properties.
        private readonly T package;
        private readonly Exception error;

        public T Package { get { return package; } }
        public Exception Error { get { return error; } }
        #endregion
        #region Constructor.
        public SearchResult(T package, Exception error)
        {
            this.package = package;
            this.error = error;
        }
        #endregion
    }
}
