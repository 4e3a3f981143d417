/*
 * Contract for a labeled editor exposing the object it is editing, a RefreshControls call taking
 * an object, and ValueChanged.
 */
using System;

namespace Utilities
{
    public interface ISettingEditor
    {
        event System.EventHandler ValueChanged;

        string Label
        {
            get;
            set;
        }

        object CurrentlyEditing
        {
            get;
        }

        void RefreshControls(object obj);
    }
}
