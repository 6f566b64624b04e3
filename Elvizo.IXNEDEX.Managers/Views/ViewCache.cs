using Elvizo.IXNEDEX.Managers.DynamicObjects;
using Elvizo.IXNEDEX.Managers.Views.Exceptions;
using log4net;
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Views
{
	/// <summary>
	/// Cache of view instances keyed by view ID.
	/// </summary>
	public class ViewCache : DictionaryBase
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ViewCache));

		private DynamicObjectStore objectStore;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="objectStore"></param>
		public ViewCache(DynamicObjectStore objectStore)
		{
			if (objectStore == null)
				throw new ArgumentNullException("objectStore");

			this.objectStore = objectStore;
		}

		/// <summary>
		/// Create an instance of an IView object and add it to the cache (if it is not already there).
		/// </summary>
		/// <param name="objectDefinition"></param>
		/// <returns></returns>
		/// <exception cref="ViewObjectNullException"></exception>
		/// <exception cref="ObjectNotViewException"></exception>
		public IView Add(string objectDefinition)
		{
			IView view = null;
			// The returned object is used even when its ID is already cached. In that case nothing
			// is added and no warning is logged.
			object obj = objectStore.Get(objectDefinition);
			if (obj != null)
			{
				view = obj as IView;
				if (view != null)
				{
					if (!Dictionary.Contains(view.ID))
						AddViewInternal(view);
				}
				else
					throw new ObjectNotViewException(obj);
			}
			else
				throw new ViewObjectNullException(objectDefinition);

			return view;
		}

		/// <summary>
		/// Add a view instance to the cache.
		/// </summary>
		/// <param name="view"></param>
		public void Add(IView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");
			AddViewInternal(view);
		}

		private void AddViewInternal(IView view)
		{
			// For a duplicate ID the first instance is kept. The later one is only logged, not
			// thrown.
			if (!Dictionary.Contains(view.ID))
			{
				Dictionary.Add(view.ID, view);
				log.Debug(string.Format("View added: id = {0}", view.ID));
			}
			else
				log.Warn(string.Format("View not added - id already in cache: id = {0}", view.ID));
		}

		/// <summary>
		/// Does the view cache have a view instance corresponding to the given id? 
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool Contains(string id)
		{
			return Dictionary.Contains(id);
		}

		public IView GetView(string id)
		{
			// Returns null for an unknown ID or a non-view entry. A null id throws
			// ArgumentNullException from the Hashtable.
			return Dictionary[id] as IView;
		}

		/// <summary>
		/// Remove the view instance corresponding to the given id from the view cache.
		/// </summary>
		/// <param name="id"></param>
		public void Remove(string id)
		{
			// Removing an unknown ID does nothing.
			Dictionary.Remove(id);
		}
	}
}
