/*
 * Defines a bindable row record with three text fields and a threading flag, which raise
 * PropertyChanged through INPCBase when set.
 */
#region Using Directives
using System.Linq.Expressions;
using FluentDemo.Data.Common;
#endregion
namespace FluentDemo.Model
{
    public enum ThreadingModel
    {
        Threaded = 0,
        NotThreaded = 1
    }

    /// <summary>
    /// Summary description for DummyModel
    /// </summary>
    public class DummyModel : INPCBase
    {
        #region Constructor.
        /// <summary>
        /// Fields are assigned directly here, so construction raises no change notifications.
        /// </summary>
        public DummyModel(string location, string fname, string lname, ThreadingModel fetchType)
        {
            this.location = location; this.fname = fname; this.lname = lname; this.fetchType = fetchType;
        }
        #endregion
        #region Properties.
        public string Location
        {
            get { return this.location; }
            set { this.location = value; NotifyPropertyChanged("Location"); }
        }

        public string FName
        {
            get { return this.fname; }
            set { this.fname = value; NotifyPropertyChanged("FName"); }
        }

        public string LName
        {
            get { return this.lname; }
            set { this.lname = value; NotifyPropertyChanged("LName"); }
        }

        public ThreadingModel FetchType
        {
            get { return fetchType; }
            set { fetchType = value; NotifyPropertyChanged("FetchType"); }
        }
        #endregion
        #region Locals
        private string location;
        private string fname;
        private string lname;
        /// <summary>
        /// This default applies only until the constructor runs, since every constructor call
        /// overwrites it.
        /// </summary>
        private ThreadingModel fetchType = ThreadingModel.NotThreaded;
        #endregion
    }
}
