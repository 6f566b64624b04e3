using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.Managers.Painters.Exceptions;
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Painters
{
   /// <summary>
   /// A hashtable-based cache of painters.
   /// </summary>
   /// <seealso cref="Elvizo.IXNEDEX.Managers.Painters.IPainter"></seealso>
   public class PainterCache : DictionaryBase
   {
      private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PainterCache));

      /// <summary>
      /// Source from which Add(string) builds painters by definition name.
      /// </summary>
      private Elvizo.IXNEDEX.Managers.DynamicObjects.DynamicObjectStore objectStore = null;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="objectStore"></param>
      public PainterCache(Elvizo.IXNEDEX.Managers.DynamicObjects.DynamicObjectStore objectStore)
      {
         // The store is required because Add(string) calls it without a check.
         if (objectStore == null)
         {
            throw new ArgumentNullException("objectStore");
         }
         this.objectStore = objectStore;
      }

      /// <summary>
      /// Adds a painter object to the cache.
      /// </summary>
      /// <param name="objectDefinition">The object definition (key) to use.</param>
      /// <returns>The painter object instance created.</returns>
      /// <exception cref="CreatePainterException">This exception is thrown if the TypeBase object cannot be created 
      /// or cast as the requested type.</exception>
      public IPainter Add(string objectDefinition)
      {
         IPainter thePainter = null;
         // Every call goes through the object store; the cache is keyed by the painter's ID, not
         // by this definition.
         object theObject = objectStore.Get(objectDefinition);
         if (theObject != null)
         {
            thePainter = theObject as IPainter;
            if (thePainter != null)
            {
               // A painter with a null ID is returned to the caller but never cached.
               if (thePainter.ID == null)
               {
                  log.Debug("id is null");
               }
               else if (!this.Dictionary.Contains(thePainter.ID))
               {
                  AddPainterInternal(thePainter);
               }
            }
            else
            {
               // Both failures throw so PainterManager.Add can swap in a NullPainter.
               throw new ObjectNotPainterException(theObject);
            }
         }
         else
         {
            throw new PainterObjectNullException(objectDefinition);
         }
         return thePainter;
      }

      /// <summary>
      /// Adds a painter object to the cache.
      /// </summary>
      /// <param name="painter">The <see cref="IPainter" />-derived object to add.</param>
      /// <seealso cref="Elvizo.IXNEDEX.Managers.Painters.IPainter" />
      public void Add(IPainter painter)
      {
         if (painter == null)
         {
            throw new ArgumentNullException("painter");
         }
         AddPainterInternal(painter);
      }

      /// <summary>
      /// Throws ArgumentException on a duplicate ID, unlike Add(string), which checks first.
      /// </summary>
      private void AddPainterInternal(IPainter Painter)
      {
         Dictionary.Add(Painter.ID, Painter);
         
         log.Trace(string.Format("Painter added: id = {0}", Painter.ID));
      }
      
      /// <summary>
      /// Determines if the cache instance contains a painter instance registered with the given name (ID).
      /// </summary>
      /// <param name="id">The key with which to look for an IPainter derivative instance.</param>
      /// <returns>True if an IPainter-derived instance is found, False otherwise.</returns>
      public bool Contains(string id)
      {
         return this.Dictionary.Contains(id);
      }

      /// <summary>
      /// Retrieves a painter object from the cache.
      /// </summary>
      /// <param name="id">The id of the painter instance to retrieve.</param>
      /// <returns>The painter object if found - otherwise null.</returns>
      /// <seealso cref="Elvizo.IXNEDEX.Managers.Painters.IPainter" />
      public IPainter Get(string id)
      {
         // Returns null for an unknown id; a null id throws from the underlying Hashtable.
         return this.Dictionary[id] as IPainter;
      }

      /// <summary>
      /// Removes a painter object from the cache if found.
      /// </summary>
      /// <param name="id">The key of the painter object to remove.</param>
      /// <seealso cref="Elvizo.IXNEDEX.Managers.Painters.IPainter" />
      public void Remove(string id)
      {
         this.Dictionary.Remove(id);
      }
   }
}
