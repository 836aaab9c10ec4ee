/*
 * Exposes one Tools-category custom command that opens the burger menu config dialog modally,
 * passing it the host object saved in InitializeModule. InitializeModule must therefore run before
 * the command fires, or the dialog receives null.
 */
using System;

namespace CalsaVel.Vegas.BurgerMenuConfigDialog
{
    public class BurgerMenuConfigDialogModule : ICustomCommandModule
    {
        private const string BURGERMENUDIALOG_NAME = "BurgerMenuEditDialog";

        CustomCommand _openBurgerMenuCommand = new CustomCommand(
                CommandCategory.Tools, "EditBurgerMenu");
        protected Vegas myVegas;

        public void InitializeModule(Vegas vegas)
        {
            myVegas = vegas;
        }

        public System.Collections.ICollection GetCustomCommands()
        {

            _openBurgerMenuCommand.Invoked += new EventHandler(HandleBurgerMenuCmdInvoked);

            // The three flags keep the command off toolbars, menus and keybindings.
            _openBurgerMenuCommand.CanAddToToolbar = false;
            _openBurgerMenuCommand.CanAddToMenu = false;
            _openBurgerMenuCommand.CanAddToKeybindings = false;
            return new CustomCommand[] {
                _openBurgerMenuCommand
                };
        }

        private void HandleBurgerMenuCmdInvoked(object sender, EventArgs args)
        {
            BurgerMenuConfigDlg dlg = new BurgerMenuConfigDlg(myVegas);
            dlg.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dlg.Dispose();

        }
    }
}
