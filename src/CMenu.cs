/*
 * Menus keep their entries in insertion order and derive each label from the entry's position and
 * the menu type. PrintMenu writes every entry as label, separator and text, and puts the joiner
 * between entries. A selection is turned into a string and compared with each label, so it matches
 * exactly what was printed. The three concrete menus differ only in what a matched entry runs: a
 * parameterless action, an action given an argument, or a function whose value comes back through
 * an out parameter. A selection that matches no label runs nothing and returns false.
 */
using System.Collections.Generic;
using System.Linq;

namespace ConsoleMenu
{
    /// <summary>
    /// Labels, printing and matching shared by the three menus: a selection is matched against
    /// the labels as printed.
    /// </summary>
    public abstract class CMenuBase<E> where E : MenuEntryBase
    {
        private readonly MenuType type;
        private readonly List<E> entries = new List<E>();

        protected CMenuBase(MenuType type) { this.type = type; }

        public void Add(E entry) { entries.Add(entry); }

        public string PrintMenu(char separator, char joiner)
        {
            return string.Join(joiner.ToString(),
                entries.Select((entry, index) => Label(index) + separator + entry.Text));
        }

        private string Label(int index)
        {
            switch (type)
            {
                // Index 0 gives "a" and index 2 gives "c"; from index 26 on, the characters
                // continue past 'z'.
                case MenuType.letter: return ((char)('a' + index)).ToString();
                // Index 0 prints as "1", so a selection of "0" matches nothing in a number menu.
                case MenuType.number: return (index + 1).ToString();
                default: return index.ToString();
            }
        }

        /// <summary>
        /// The entry whose label is the selection, or null when none is.
        /// </summary>
        protected E Find(string selection)
        {
            // Each label is computed again on every step, and the first entry whose label matches
            // wins.
            for (int index = 0; index < entries.Count; index++)
                if (Label(index) == selection)
                    return entries[index];
            return null;
        }
    }

    public class CMenu : CMenuBase<MenuEntry>
    {
        public CMenu(MenuType type) : base(type) { }

        /// <summary>
        /// With a number menu, 1 picks the first entry; with an enumerated menu, it picks the
        /// second.
        /// </summary>
        public bool ExecuteEntry(int selection)
        {
            MenuEntry entry = Find(selection.ToString());
            if (entry == null)
                return false;
            entry.Action();
            return true;
        }
    }

    public class CMenu<T> : CMenuBase<MenuEntry<T>>
    {
        public CMenu(MenuType type) : base(type) { }

        /// <summary>
        /// A single char can only equal a one-character label, so a two-digit label such as "10"
        /// can't be chosen here.
        /// </summary>
        public bool ExecuteEntry(char selection, T argument)
        {
            MenuEntry<T> entry = Find(selection.ToString());
            if (entry == null)
                return false;
            entry.Action(argument);
            return true;
        }
    }

    public class CMenu<T, R> : CMenuBase<MenuEntry<T, R>>
    {
        public CMenu(MenuType type) : base(type) { }

        public bool ExecuteEntry(char selection, T argument, out R result)
        {
            MenuEntry<T, R> entry = Find(selection.ToString());
            // When nothing matches, Function is not called and result is R's default.
            result = entry == null ? default : entry.Function(argument);
            return entry != null;
        }
    }
}
