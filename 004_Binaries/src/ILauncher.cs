namespace MyApplication {
    /// <summary>
    /// What the host program calls on a plug-in that it loads: Launch shows the plug-in's window.
    /// </summary>
    public interface ILauncher {
        void Launch();
    }
}
