using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        string url = "https://app.portal-host.example/portal/login";
        string profilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DalveNex", "AppProfile");

        try
        {
            Directory.CreateDirectory(profilePath);
        }
        catch
        {
        }

        // Order sets preference: Edge before Chrome. The first existing executable that starts
        // wins.
        string[] candidates = new string[]
        {
            @"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe",
            @"C:\Program Files\Microsoft\Edge\Application\msedge.exe",
            @"C:\Program Files\Google\Chrome\Application\chrome.exe",
            @"C:\Program Files (x86)\Google\Chrome\Application\chrome.exe"
        };

        foreach (string exe in candidates)
        {
            if (File.Exists(exe))
            {
                // A failed start is swallowed so the loop tries the next candidate.
                try
                {
                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = exe;
                    // Quotes keep the URL and profile path as single arguments even when the path
                    // contains spaces.
                    psi.Arguments = "--app=\"" + url + "\" --user-data-dir=\"" + profilePath + "\" --window-size=1360,860";
                    psi.UseShellExecute = false;
                    Process.Start(psi);
                    return;
                }
                catch
                {
                }
            }
        }

        try
        {
            ProcessStartInfo fallback = new ProcessStartInfo(url);
            // Opening a URL through the default browser requires the shell, unlike the direct
            // launches above.
            fallback.UseShellExecute = true;
            Process.Start(fallback);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Could not launch DalveNex: " + ex.Message, "DalveNex");
        }
    }
}
