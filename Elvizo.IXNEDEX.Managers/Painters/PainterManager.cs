using Elvizo.IXNEDEX.Core.ExtensionMethods;
using Elvizo.IXNEDEX.Managers.DynamicObjects.Managers;
using Elvizo.IXNEDEX.Managers.Painters.Exceptions;
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Painters
{
   /// <summary>
   /// Contains storage and management logic for IPainter instances.
   /// </summary>
   public class PainterManager : IDynamicObjectManager<IPainter>
   {
      private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(PainterManager));

      private PainterCache painterCache;
      /// <summary>
      /// Keeps the NullPainters made for failed adds, held apart from the cache so ClearCache and
      /// Remove leave them in place.
      /// </summary>
      private Hashtable errorPainters = new Hashtable();
     
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="painterCache">The painter cache used for cache operations in this PainterManager instance.</param>
      public PainterManager(PainterCache painterCache)
      {
         if (painterCache == null)
         {
            throw new ArgumentNullException("painterCache");
         }
         this.painterCache = painterCache;
      }

      /// <summary>
      /// Add a predefined IPainter instance with its class/Type information and assembly information.  Note 
      /// that the name of a painter can only be added once.
      /// </summary>
      /// <param name="name">A fully qualified painter path.</param>
      /// <returns>The PainterID of the painter instance.</returns>
      public string Add(string name)
      {
         string painterID = string.Empty;

         // Any failure becomes a NullPainter, so callers always get a usable ID and never an
         // exception.
         try
         {
            IPainter thePainter = painterCache.Add(name);
            log.Trace(string.Format("Painter added: id = {0}", thePainter.ID));

            painterID = thePainter.ID;
         }
         catch (Exception e)
         {
            // Logs the whole exception, stack trace included, through its string form.
            log.Error(string.Format("Exception trying to create painter: {0}", e));
            NullPainter nullPainter = new NullPainter(e);
            
            // Using the indexer instead of the Add() method because we want it to replace
            // one that is already there if we have one - Add() will throw a runtime exception if
            // we do that...
            errorPainters[nullPainter.ID] = nullPainter;
            // The returned ID is the NullPainter's; a later Get on it returns that NullPainter.
            painterID = nullPainter.ID;
         }

         return painterID;
      }

      /// <summary>
      /// Adds a IPainter object to the IPainterManager instance.
      /// </summary>
      /// <param name="painter">The IPainter instance to be maintained by the IPainterManager instance.</param>
      /// <exception cref="ArgumentNullException">This exception is thrown if the parameter painter is null.</exception>
      public void Add(IPainter painter)
      {
         if (painter == null)
         {
            throw new ArgumentNullException("painter");
         }
         // A duplicate ID makes the cache throw; unlike Add(string) this is not caught.
         this.painterCache.Add(painter);
         log.TraceFormat("Painter added: id = {0}", painter.ID);
      }

      /// <summary>
      /// Determines if this PanterManager contains an instance of an IPainter
      /// derivative associated with the given name (ID).
      /// </summary>
      /// <param name="id">The name of the IPainter derivative instance in which to find.</param>
      /// <returns>True if the instance is found, False otherwise.</returns>
      public bool Contains(string id)
      {
         // Looks in both stores, matching Get.
         return this.painterCache.Contains(id) || this.errorPainters.Contains(id);
      }

      /// <summary>
      /// Retrieve the IPainter based on the PainterID.
      /// </summary>
      /// <param name="id">The Painter ID of the IPainter instance to be
      /// retrieved.</param>
      /// <returns>The IPainter instance if found, otherwise null.</returns>
      public IPainter Get(string id)
      {
         IPainter thePainter = null;

         // Error painters are looked up first, so one wins if its ID also exists in the cache.
         if (this.errorPainters.Contains(id))
         {
            thePainter = this.errorPainters[id] as IPainter;
         }
         else
         {
            thePainter = painterCache.Get(id);
         }

         return thePainter;
      }

      /// <summary>
      /// Clears all IPainter instances from the PainterManager's IPainter
      /// cache.  This does not affect any views the IPainter instances are
      /// attached to.
      /// </summary>
      public void ClearCache()
      {
         // Error painters are kept.
         this.painterCache.Clear();
      }

      /// <summary>
      /// Removes a painter from the manager.
      /// </summary>
      /// <param name="dynamicObject">The IPainter instance to remove from the PainterManager.</param>
      public void Remove(IPainter dynamicObject)
      {
         // Throws on a null argument; only the cache is searched, so error painters are never
         // removed.
         this.painterCache.Remove(dynamicObject.ID);
      }
   }
}
