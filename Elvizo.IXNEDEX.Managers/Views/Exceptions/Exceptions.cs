using Elvizo.IXNEDEX.Managers.DynamicObjects.Exceptions;
using Elvizo.IXNEDEX.Managers.Properties;
using System;

namespace Elvizo.IXNEDEX.Managers.Views.Exceptions
{
	#region CreateViewException
	/// <summary>
	/// Base CreateViewException class as place-holder for creating instances of other CreateViewException derived classes.
	/// Use CreateViewException class to provide a consistent generic error message for Create View failures.
	/// Provide information useful for IXNEDEX members trying to track down Create View errors directed from customers.
	/// </summary>
	[Serializable]
	public class CreateViewException : CreateObjectException
	{
		#region Constructors
		public CreateViewException() : base() { }
		public CreateViewException(string message) : base(message) { }
		public CreateViewException(string message, Exception innerException) : base(message, innerException) { }
		#endregion

		#region Protected methods
		/// <summary>
		/// Every view creation failure leads with the same resource message, whatever the subclass.
		/// </summary>
		protected override object LeadingErrorMessage
		{
			get { return Resources.ViewsCreateErrMsg; }
		}
		#endregion
	}
	#endregion

	#region ObjectNotViewException
	/// <summary>
	/// Carries the object the store returned when that object did not implement IView.
	/// </summary>
	[Serializable]
	public class ObjectNotViewException : CreateViewException
	{
		private object obj;

		/// <summary>
		/// returns the object instance.
		/// </summary>
		public object Object
		{
			get { return obj; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="obj"> </param>
		public ObjectNotViewException(object obj) : base()
		{
			this.obj = obj;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="message"></param>
		public ObjectNotViewException(object obj, string message) : base(message)
		{
			this.obj = obj;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public ObjectNotViewException(object obj, string message, Exception innerException) : base(message, innerException)
		{
			this.obj = obj;
		}

		/// <summary>
		/// The object that was created and its type name.
		/// </summary>
		protected override object MessagesForCustomerSupport
		{
			// obj must not be null, since its type name is read. ViewCache raises this exception
			// only for a non-null object.
			get { return string.Format(Resources.ObjectAndTypeTextMsg, obj, obj.GetType().FullName); }
		}
	}

	#endregion

	#region ViewObjectNullException
	/// <summary>
	/// This exception is used to provide extra information useful for IXNEDEX members trying to track down errors from ObjectNull
	/// generic error messages that are directed to IXNEDEX from customers.
	/// </summary>
	[Serializable]
	public class ViewObjectNullException : CreateViewException
	{
		/// <summary>
		/// The definition string for which the object store returned null.
		/// </summary>
		private string objectDefinition;
		/// <summary>
		/// The View definition used to create the view.
		/// </summary>
		public string ObjectDefinition
		{
			get { return objectDefinition; }
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="objectDefinition"></param>
		public ViewObjectNullException(string objectDefinition)
			: base()
		{
			this.objectDefinition = objectDefinition;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="objectDefinition"></param>
		/// <param name="message"></param>
		public ViewObjectNullException(string objectDefinition, string message) : base(message)
		{
			this.objectDefinition = objectDefinition;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="objectDefinition"></param>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public ViewObjectNullException(string objectDefinition, string message, Exception innerException) : base(message, innerException)
		{
			this.objectDefinition = objectDefinition;
		}

		/// <summary>
		/// returns the assembly and class name of the ObjectDefinition.
		/// </summary>
		protected override object MessagesForCustomerSupport
		{
			// The definition is the only format argument. A null definition formats as an empty
			// string.
			get { return string.Format(Resources.AssemblyClassNameTextMsg, objectDefinition); }
		}
	}
	#endregion
}
