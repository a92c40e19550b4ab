namespace Minolor
{
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Installs an update packet that was downloaded earlier and waits beside the program.
    /// </summary>
    internal class UpdatePacketInstaller
    {
        public static readonly UpdatePacketInstaller Instance = new UpdatePacketInstaller();

        /// <summary>
        /// Nothing happens when no packet waits. Otherwise the packet runs like a downloaded
        /// update, and the new shortcut replaces the program's shortcut when both are named.
        /// </summary>
        public void Install(string waitingUpdaterPacket, string newShortCutPath, string myAppShortCutPath)
        {
            if (string.IsNullOrEmpty(waitingUpdaterPacket) || !File.Exists(waitingUpdaterPacket))
                return;
            Process.Start(waitingUpdaterPacket, "/passive");
            if (File.Exists(newShortCutPath) && !string.IsNullOrEmpty(myAppShortCutPath))
                File.Copy(newShortCutPath, myAppShortCutPath, true);
        }
    }
}
