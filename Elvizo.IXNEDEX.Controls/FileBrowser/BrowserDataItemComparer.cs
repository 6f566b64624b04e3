/*
 * Orders objects for IComparer-based sorts: nulls come before any item, two nulls compare equal,
 * and non-null pairs defer to BrowserDataItem.CompareTo, which keeps directories ahead of files.
 */
using System;
using System.Collections;


namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    public class BrowserDataItemComparer : IComparer
    {

        #region IComparer Members


        public int Compare(Object x, Object y)
        {
            BrowserDataItem item1 = (BrowserDataItem)x;
            BrowserDataItem item2 = (BrowserDataItem)y;

            if (item1 == null && item2 == null)
            {
                return 0;
            }
            if (item1 == null)
            {
                return -1;
            }
            if (item2 == null)
            {
                return 1;
            }
            return item1.CompareTo(item2);
        }

        #endregion

    }
}
