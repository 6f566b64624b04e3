/*
 * Hands out views by ID from two stores: the ViewCache for views created from a definition or
 * added directly, and a local table of error views made when creation fails. Add(string) never
 * lets a creation failure escape; it logs it, wraps the exception in a ControlBasedView around a
 * NullViewControl, and returns that view's new ID instead. Get looks in the error views first,
 * then the cache.
 */
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.Managers.DynamicObjects.Managers;
using log4net;
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.Managers.Views
{
	public class ViewManager : IDynamicObjectManager<IView>
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(ViewManager));

		private ViewCache viewCache;
		private Hashtable errorViews = new Hashtable();

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="viewCache"></param>
		public ViewManager(ViewCache viewCache)
		{
			if( viewCache == null)
				throw new ArgumentNullException( "viewCache" );

			this.viewCache = viewCache;
		}

		public string Add(string name)
		{
			string viewID = string.Empty;
			try
			{
				IView view = viewCache.Add(name);
				log.Debug(string.Format("View added: id = {0}", view.ID));
				viewID = view.ID;
			}
			catch (Exception e)
			{
				log.Error(string.Format("Exception trying to create view: {0}", e));
				IView errorView = new ControlBasedView(new NullViewControl(e));
				// Error views stay in this table; Remove and ClearCache only touch the cache.
				errorViews[errorView.ID] = errorView;
				viewID = errorView.ID;
			}

			return viewID;
		}

		/// <summary>
		/// Add a view instance to the view manager.
		/// </summary>
		/// <param name="view"></param>
		public void Add(IView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			viewCache.Add(view);
			log.DebugFormat("View added: id = {0}", view.ID);
		}

		public bool Contains(string id)
		{
			return viewCache.Contains(id) || errorViews.Contains(id);
		}

		public IView Get(string id)
		{
			IView view = null;
			if (errorViews.Contains(id))
			{
				view = errorViews[id] as IView;
			}
			else
			{
				// The cache returns null for an ID it does not hold.
				view = viewCache.GetView(id);
			}
			return view;
		}

		public void Remove(IView dynamicObject)
		{
			viewCache.Remove(dynamicObject.ID);
		}

		public void ClearCache()
		{
			viewCache.Clear();
		}
	}
}
