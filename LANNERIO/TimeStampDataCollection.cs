using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LANNERIO
{
    /// <summary>
    /// Time-stamped history, oldest first. Add stamps each item with DateTime.UtcNow. Add may run
    /// on a worker thread while another thread reads, so every member locks and the queries and
    /// the enumerator hand out copies.
    /// </summary>
    public class TimeStampDataCollection<T> : IEnumerable<KeyValuePair<DateTime, T>>
    {
        private readonly List<KeyValuePair<DateTime, T>> items = new List<KeyValuePair<DateTime, T>>();

        public void Add(T item)
        {
            lock (items)
            {
                items.Add(new KeyValuePair<DateTime, T>(DateTime.UtcNow, item));
            }
        }

        public int Count
        {
            get
            {
                lock (items)
                {
                    return items.Count;
                }
            }
        }

        public KeyValuePair<DateTime, T> this[int index]
        {
            get
            {
                lock (items)
                {
                    return items[index];
                }
            }
        }

        /// <summary>
        /// Drops every entry stamped before UtcNow - age.
        /// </summary>
        public void RemoveOlderThan(TimeSpan age)
        {
            DateTime limit = DateTime.UtcNow - age;
            lock (items)
            {
                items.RemoveAll(i => i.Key < limit);
            }
        }

        public IEnumerable<KeyValuePair<DateTime, T>> GetAll()
        {
            lock (items)
            {
                return items.ToArray();
            }
        }

        /// <summary>
        /// Entries stamped at or after UtcNow - span.
        /// </summary>
        public IEnumerable<KeyValuePair<DateTime, T>> GetLastSpan(TimeSpan span)
        {
            DateTime limit = DateTime.UtcNow - span;
            lock (items)
            {
                return items.Where(i => i.Key >= limit).ToArray();
            }
        }

        public IEnumerator<KeyValuePair<DateTime, T>> GetEnumerator()
        {
            return GetAll().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
