// The host's part: holds the compact-menu config given on the command line, loads the module,
// invokes its command and prints the config once the dialog has closed.
// Usage: Example.exe TITLE DESCRIPTION NAME=True|False ...   (no arguments: the host holds no config)
using System;
using System.Collections.Generic;
using CalsaVel.Vegas;
using CalsaVel.Vegas.BurgerMenuConfigDialog;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            BurgerMenuConfig config = new BurgerMenuConfig { Title = args[0], Description = args.Length > 1 ? args[1] : "" };
            for (int i = 2; i < args.Length; i++)
            {
                int split = args[i].LastIndexOf('=');
                config.SetItem(args[i].Substring(0, split), bool.Parse(args[i].Substring(split + 1)));
            }
            Vegas.COM.BurgerMenuConfig = config;
        }

        ICustomCommandModule module = new BurgerMenuConfigDialogModule();
        module.InitializeModule(Vegas.COM);
        foreach (CustomCommand command in module.GetCustomCommands())
        {
            command.Invoke();
        }

        if (Vegas.COM.BurgerMenuConfig != null)
        {
            foreach (KeyValuePair<string, bool> entry in Vegas.COM.BurgerMenuConfig.GetItems())
            {
                Console.WriteLine(entry.Key + "=" + entry.Value);
            }
        }
    }
}
