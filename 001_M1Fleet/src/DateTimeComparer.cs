using System;
using System.Collections;

namespace M1Fleet
{
    /// <summary>
    /// Orders DateTime values for ArrayList.Sort: earliest first, or latest first when made
    /// with descending set.
    /// </summary>
    public class DateTimeComparer : IComparer
    {
        private bool m_bDescending;

        public DateTimeComparer(bool bDescending)
        {
            m_bDescending = bDescending;
        }

        public int Compare(object x, object y)
        {
            int nResult = DateTime.Compare((DateTime)x, (DateTime)y);
            return m_bDescending ? -nResult : nResult;
        }
    }
}
