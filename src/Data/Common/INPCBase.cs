#region Using Directives
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq.Expressions;
#endregion
namespace FluentDemo.Data.Common
{
    /// <summary>
    /// Summary description for INPCBase
    /// </summary>
    public class INPCBase : INotifyPropertyChanged
    {
        #region Constructor.
        public INPCBase() {}
        #endregion
        #region Properties.
        /// <summary>
        /// Defaults to false, so an invalid name only hits Debug.Fail unless a derived class
        /// overrides this to return true.
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }
        #endregion
        #region Protected methods.
        /// <summary>
        /// Compiled out of non-DEBUG builds, so release builds skip the check entirely.
        /// </summary>
        [DebuggerStepThrough]
        [Conditional("DEBUG")]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real, public, instance property on this object.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;
                if (this.ThrowOnInvalidPropertyName)
                    throw new Exception(msg);
                else
                    Debug.Fail(msg);
            }
        }
        #endregion
        #region Protected virtual methods.
        /// <summary>
        /// This overload skips the name check, so callers must pass a correct name themselves.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            // Copying the handler to a local keeps an unsubscribe between the null test and the
            // call from causing a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, args);
        }
        /// <summary>
        /// Forwarder for the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property whose value has changed.</param>
        protected void NotifyPropertyChanged(string propertyName)
        {
            VerifyPropertyName(propertyName);
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion // Protected Methods
        #region Events.
        /// <summary>
        /// Event fired upon change of a property. Used to enable data bindings.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region Private members.
        #endregion
    }
}
