/*
 * Keeps a time-stamped, in-memory log that several threads may add to, and raises events when
 * entries are added or the log is cleared. The entry list serves as its own lock object, so reads
 * hand back copies or single results taken under that lock. Events are raised after the lock is
 * released, on the thread that made the call.
 */
using System;
using System.Collections.Generic;
using Utilities;

namespace PcHostGui
{
    /// <summary>
    /// Base class for entries of an event log; records the time of the entry.
    /// </summary>
    public abstract class EventLogEntryBase
    {
        public DateTime Time { get; private set; }

        public EventLogEntryBase(DateTime time)
        {
            Time = time;
        }

        /// <summary>
        /// Stamps the entry with the local time at which it is constructed.
        /// </summary>
        public EventLogEntryBase()
            : this(DateTime.Now)
        {
        }
    }

    /// <summary>
    /// Thread-safe list of log entries that notifies listeners of additions and clearing.
    /// </summary>
    public class EventLog<TEntry> where TEntry : EventLogEntryBase
    {
        protected bool paused;

        public event SimpleEventHandler<TEntry> EntryAdded;

        public event EventHandler EntriesCleared;

        /// <summary>
        /// While paused, new entries are stored but no EntryAdded event is raised.
        /// </summary>
        public virtual bool Paused
        {
            get { return paused; }
            set { paused = value; }
        }

        protected object SynchronizationObject
        {
            get { return entries; }
        }

        protected List<TEntry> entries = new List<TEntry>();

        public EventLog()
        {
        }

        public virtual void Add(TEntry entry)
        {
            lock (SynchronizationObject)
            {
                entries.Add(entry);
            }
            // Pausing only suppresses the event; the entry is still stored, so it shows up in
            // later GetAllEntries calls.
            if (!paused)
            {
                OnEntryAdded(new SimpleEventArgs<TEntry>(entry));
            }
        }

        public virtual void Clear()
        {
            lock (SynchronizationObject)
            {
                entries.Clear();
            }
            // EntriesCleared is raised even while paused.
            OnEntriesCleared(EventArgs.Empty);
        }

        public virtual List<TEntry> GetAllEntries()
        {
            lock (SynchronizationObject)
            {
                // Returns a snapshot copy so callers can iterate over it without holding the lock.
                return new List<TEntry>(entries);
            }
        }

        public TEntry FindEntry(Predicate<TEntry> condition)
        {
            lock (SynchronizationObject)
            {
                // Returns the first match, or null when nothing matches, since entries are always
                // reference types.
                return entries.Find(condition);
            }
        }

        protected virtual void OnEntryAdded(SimpleEventArgs<TEntry> e)
        {
            if (EntryAdded != null)
            {
                EntryAdded(this, e);
            }
        }

        protected virtual void OnEntriesCleared(EventArgs e)
        {
            if (EntriesCleared != null)
            {
                EntriesCleared(this, e);
            }
        }
    }
}
