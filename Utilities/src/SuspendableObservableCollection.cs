/*
 * Extends ObservableCollection with a nestable suspension counter: while it is above zero,
 * collection and property change notifications are dropped. When the last resume brings it back to
 * zero, a single Reset and a Count change are raised so listeners re-read the whole collection. A
 * lock guards the counter and the checks made before each notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Utilities
{
    public class SuspendableObservableCollection<T> : ObservableCollection<T>
    {
        public SuspendableObservableCollection()
        {
        }

        public SuspendableObservableCollection(IEnumerable<T> lst)
            : base(lst)
        {
        }

        /// <summary>
        /// Number of outstanding suspend calls; after two suspends, both must be resumed before
        /// events flow again.
        /// </summary>
        private int suspendChangeEvents = 0;

        private readonly object sync = new object();

        public void SuspendChangeEvents()
        {
            lock (sync)
                suspendChangeEvents++;
        }

        public void ResumeChangeEvents()
        {
            lock (sync)
            {
                // A resume without a matching suspend throws instead of letting the counter go
                // negative.
                if (suspendChangeEvents == 0)
                    throw new InvalidOperationException("Cannot resume without suspending!");

                suspendChangeEvents--;

                if (suspendChangeEvents == 0)
                {
                    OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                    OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                }
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            lock (sync)
            {
                if (suspendChangeEvents == 0)
                    base.OnCollectionChanged(e);
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            lock (sync)
            {
                if (suspendChangeEvents == 0)
                    base.OnPropertyChanged(e);
            }
        }
    }
}
