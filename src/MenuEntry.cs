/*
 * Entry types pair the printed text with what choosing them runs: an Action with no argument, an
 * Action given one argument, or a Func whose return value the matching menu passes back to its
 * caller.
 */
using System;

namespace ConsoleMenu
{
    /// <summary>
    /// The text that every kind of entry shows in its menu.
    /// </summary>
    public abstract class MenuEntryBase
    {
        public string Text;

        protected MenuEntryBase(string text) { Text = text; }
    }

    public class MenuEntry : MenuEntryBase
    {
        public Action Action;

        public MenuEntry(string text, Action action) : base(text) { Action = action; }
    }

    public class MenuEntry<T> : MenuEntryBase
    {
        public Action<T> Action;

        public MenuEntry(string text, Action<T> action) : base(text) { Action = action; }
    }

    public class MenuEntry<T, R> : MenuEntryBase
    {
        public Func<T, R> Function;

        public MenuEntry(string text, Func<T, R> function) : base(text) { Function = function; }
    }
}
