/*
 * Contract for a message list view that exposes its selection, raises edit and change events, and
 * can select by predicate, invert or refresh.
 */
using System;
using System.Collections.Generic;

namespace PlaybackEditor
{
    public interface IMessageListControl
    {
        MessageRecord SelectedMessage { get; }
        List<MessageRecord> SelectedMessages { get; }

        event EventHandler EditRequested;
        event EventHandler NotifyChanged;

        void Select(Predicate<MessageRecord> match);
        void InvertSelection();
        void Refresh();
    }
}
