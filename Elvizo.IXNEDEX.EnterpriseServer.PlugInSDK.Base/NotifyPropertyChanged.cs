using System;
using System.ComponentModel;
using System.Linq.Expressions;


namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base
{
    /// <summary>
    /// Should be used with classes to announce subscribing classes of the properties of this class have been changed.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged
    {
        /// <summary>
        /// Announce to subscribers that this property has been changed.
        /// </summary>
        /// <typeparam name="T">The type of the property of interest.</typeparam>
        /// <param name="propertyExpression">Expression in format: () => PropertyOfInterest </param>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            // Only an expression of the form () => Property raises the event. Any other shape, a
            // null expression, or having no subscribers is silently ignored.
            if (PropertyChanged != null && propertyExpression != null && propertyExpression.Body.NodeType == ExpressionType.MemberAccess)
            {
                // The name is read from the member itself rather than a string literal, so it
                // stays correct when the property is renamed.
                var body = propertyExpression.Body as MemberExpression;
                if (body != null) 
                    PropertyChanged(this, new PropertyChangedEventArgs(body.Member.Name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
