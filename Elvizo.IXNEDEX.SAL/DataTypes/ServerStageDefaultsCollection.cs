/*
 * Keeps serverStageDefaults entries in a typed list built on CollectionBase and adds two lookups:
 * one by server id and one for the first local, non-remote entry. Unlike the other typed
 * collections here, it raises no change event. It can be filled from any IList by keeping only the
 * serverStageDefaults elements.
 */
using System;
using System.Collections;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class ServerStageDefaultsCollection : CollectionBase
    {

        #region Public interface

        public ServerStageDefaultsCollection() : base()
        {
            // This area intentionally left empty...
        }

        public ServerStageDefaultsCollection(IList list)
        {
            // A null list yields an empty collection. Any other elements, nulls included, are
            // skipped and the order is kept: for example, a string, then A (remote true), then B
            // (remote false) gives A at index 0 and B at index 1.
            if (list != null)
            {
                foreach(Object o in list)
                {
                    if (o is serverStageDefaults)
                    {
                        Add(o as serverStageDefaults);
                    }
                }
            }
        }

        public serverStageDefaults this[int index]
        {
            get { return (serverStageDefaults)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(serverStageDefaults value)
        {
            return InnerList.Add(value);
        }

        public void Remove(serverStageDefaults value)
        {
            InnerList.Remove(value);
        }

        public int IndexOf(serverStageDefaults value)
        {
            return (InnerList.IndexOf(value));
        }

        public void Insert(int index, serverStageDefaults value)
        {
            InnerList.Insert(index, value);
        }

        public bool Contains(serverStageDefaults value)
        {
            return (InnerList.Contains(value));
        }

        public serverStageDefaults GetByServerId(string serverId)
        {   
            serverStageDefaults foundItem = null;
            foreach(serverStageDefaults item in InnerList)
            {
                // Uses plain, case-sensitive string equality. The first match wins, a null
                // serverId matches an entry whose serverId is null, and null is returned when
                // nothing matches.
                if(item.serverId == serverId)
                {
                    foundItem = item;
                    break;
                }
            }
            
            return foundItem;
        }

        public serverStageDefaults GetLocalServer()
        {
            serverStageDefaults localItem = null;
            foreach (serverStageDefaults item in InnerList)
            {
                // Returns the first entry with remote false, so in the example above it returns B.
                // It returns null when every entry is remote or the list is empty.
                if (!item.remote)
                {
                    localItem = item;
                    break;
                }
            }

            return localItem;
        }
        #endregion
    }
}
