using Elvizo.IXNEDEX.Managers.DynamicObjects.Exceptions;
using System;
using System.Security.Permissions;

namespace Elvizo.IXNEDEX.Managers.Painters.Exceptions
{
   // *****************************************************************

   /// <summary>
   /// Represents an exception encountered while creating an Painter object.
   /// </summary>
   [Serializable()]
   public class CreatePainterException : CreateObjectException
   {
      /// <summary>
      /// Uses the base class's default message; LeadingErrorMessage below supplies the resource
      /// text.
      /// </summary>
      public CreatePainterException()
      {
      }

      public CreatePainterException(string message)
      : base(message)
      {
      }

      public CreatePainterException(string message, System.Exception innerException)
      : base(message, innerException)
      {
      }


      #region Abstract-Required Functions

      /// <summary>
      /// Resource text used as the leading part of the error message for every painter creation
      /// failure.
      /// </summary>
      protected override object LeadingErrorMessage
      {
         get
         {
            return Elvizo.IXNEDEX.Managers.Properties.Resources.PainterCreateExceptionMsg;
         }
      }

      #endregion
   }

   // *****************************************************************

   /// <summary>
   /// Represents an exception encountered when the created painter class instance is not 
   /// based on the painter interface.
   /// </summary>
   [Serializable()]
   public class ObjectNotPainterException : CreatePainterException
   {
      /// <summary>
      /// Holds the object that is not an IPainter, for the support message.
      /// </summary>
      private object obj;

      /// <summary>
      /// The object that was found not to be a IPainter-based object instance.
      /// </summary>
      public object Object
      {
         get { return this.obj; }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="obj">The object that was found not to be a IPainter-based object instance.</param>
      public ObjectNotPainterException(object obj)
      {
         this.obj = obj;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="obj">The object that was found not to be a IPainter-based object instance.</param>
      /// <param name="message">The message to be copied into the exception.</param>
      public ObjectNotPainterException(object obj, string message) : base(message)
      {
         this.obj = obj;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="obj">The object that was found not to be a IPainter-based object instance.</param>
      /// <param name="message">The message to be copied into the exception.</param>
      /// <param name="innerException">The inner exception that occurred.</param>
      public ObjectNotPainterException(object obj, string message, Exception innerException) : base(message, innerException)
      {
         this.obj = obj;
      }

      /// <summary>
      /// Shows the object and its runtime type name; obj.GetType() throws if obj is null, so obj
      /// must not be null.
      /// </summary>
      protected override object MessagesForCustomerSupport
      {
         get
         {
            return string.Format(Elvizo.IXNEDEX.Managers.Properties.Resources.ObjectAndTypeTextMsg, obj, obj.GetType().FullName);
         }
      }

   }

   // *****************************************************************
   /// <summary>
   /// Represents an exception encountered when the IPainter instance found for a given object instance is null.
   /// </summary>
   [Serializable()]
   public class PainterObjectNullException : CreatePainterException
   {
      /// <summary>
      /// The name passed to the object store that returned nothing.
      /// </summary>
      private string objectDefinition;

      /// <summary>
      /// The object name that had a null object instance associated with it.
      /// </summary>
      public string ObjectDefinition
      {
         get { return this.objectDefinition; }
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="objectDefinition">The object name that had a null object instance associated with it.</param>
      public PainterObjectNullException(string objectDefinition)
      {
         this.objectDefinition = objectDefinition;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="objectDefinition">The object name that had a null object instance associated with it.</param>
      /// <param name="message">The message to be copied into the exception.</param>
      public PainterObjectNullException(string objectDefinition, string message)      : base(message)
      {
         this.objectDefinition = objectDefinition;
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="objectDefinition">The object name that had a null object instance associated with it.</param>
      /// <param name="message">The message to be copied into the exception.</param>
      /// <param name="innerException">The inner exception that occurred.</param>
      public PainterObjectNullException(string objectDefinition, string message, Exception innerException) : base(message, innerException)
      {
         this.objectDefinition = objectDefinition;
      }

      /// <summary>
      /// Formats the failing definition name into the assembly and class name message.
      /// </summary>
      protected override object MessagesForCustomerSupport
      {
         get
         {
            return string.Format(Elvizo.IXNEDEX.Managers.Properties.Resources.AssemblyClassNameTextMsg, this.objectDefinition);
         }
      }

   }
}
