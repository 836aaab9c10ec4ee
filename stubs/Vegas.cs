// Stand-in for the host program's API (namespace CalsaVel.Vegas). The host video editor can't be had
// here and is not rebuilt: this holds only the members that the module calls, and what a host
// (the example, the tests) needs to hand it a config and invoke its command.
using System;
using System.Collections;
using System.Collections.Generic;

namespace CalsaVel.Vegas
{
    /// <summary>
    /// The host program.
    /// </summary>
    public class Vegas
    {
        static readonly Dictionary<string, string> s_strings = new Dictionary<string, string>
        {
            { "BurgerMenu.Button.ok", "OK" },
            { "BurgerMenu.Button.cancel", "Cancel" },
            { "BurgerMenu.Button.selectall", "Select all" },
            { "BurgerMenu.Button.clearall", "Clear all" },
        };

        /// <summary>
        /// The running host.
        /// </summary>
        public static Vegas COM { get; } = new Vegas();

        /// <summary>
        /// The compact-menu config that the host holds, or null when it holds none.
        /// </summary>
        public BurgerMenuConfig BurgerMenuConfig { get; set; }

        public void GetBurgerMenuConfig(out IBurgerMenuConfig config)
        {
            config = BurgerMenuConfig;
        }

        /// <summary>
        /// Looks the id up in the host's string table, and gives the id back when the table has none.
        /// </summary>
        public static string LRZ(string id)
        {
            return s_strings.TryGetValue(id, out string text) ? text : id;
        }
    }

    public interface ICustomCommandModule
    {
        void InitializeModule(Vegas vegas);
        ICollection GetCustomCommands();
    }

    public enum CommandCategory
    {
        Tools,
    }

    public class CustomCommand
    {
        public CustomCommand(CommandCategory category, string name)
        {
            Category = category;
            Name = name;
        }

        public CommandCategory Category { get; }
        public string Name { get; }
        public bool CanAddToToolbar { get; set; } = true;
        public bool CanAddToMenu { get; set; } = true;
        public bool CanAddToKeybindings { get; set; } = true;

        public event EventHandler Invoked;

        /// <summary>
        /// What the host does when the user runs the command.
        /// </summary>
        public void Invoke()
        {
            Invoked?.Invoke(this, EventArgs.Empty);
        }
    }

    public interface IBurgerMenuConfig
    {
    }

    /// <summary>
    /// The compact menu's entries, name to checked, in the order they were first set.
    /// </summary>
    public class BurgerMenuConfig : IBurgerMenuConfig
    {
        readonly Dictionary<string, bool> m_items = new Dictionary<string, bool>();

        public string Title { get; set; }
        public string Description { get; set; }

        public Dictionary<string, bool> GetItems()
        {
            return m_items;
        }

        public void SetItem(string name, bool state)
        {
            m_items[name] = state;
        }
    }
}
