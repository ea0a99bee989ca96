/*
 * Starts the launcher executable from a launcher folder beside this program; if it is missing or
 * fails to start, shows an error box and exits with code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class OpenDrarinor
{
    [STAThread]
    private static int Main()
    {
        string launcherDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "launcher");
        string launcherPath = Path.Combine(launcherDir, "Drarinor Launcher.exe");

        if (!File.Exists(launcherPath))
        {
            ShowError("Não encontrei o launcher. Mantenha a pasta launcher junto deste arquivo.");
            return 1;
        }

        try
        {
            var info = new ProcessStartInfo();
            info.FileName = launcherPath;
            // Sets the working directory to the launcher folder so its relative paths resolve
            // there.
            info.WorkingDirectory = launcherDir;
            info.UseShellExecute = false;
            Process.Start(info);
            // Does not wait for the launcher to exit.
            return 0;
        }
        catch (System.ComponentModel.Win32Exception ex)
        {
            ShowError("Não foi possível abrir o launcher. " + ex.Message);
            return 1;
        }
    }

    private static void ShowError(string message)
    {
        MessageBox.Show(message, "Drarinor MU", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
