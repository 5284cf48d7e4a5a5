/*
 * Shows a window with a fixed version label, opened modally through a launcher implementing the
 * host application's launcher interface.
 */
using System.Windows;
using System.Windows.Controls;
namespace Binaries {
    public class MainWindow : Window { 
        public MainWindow() {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = "Version 1.3";
            Content = textBlock;
        }
    }
    public class Launcher : MyApplication.ILauncher {
        public void Launch() {
            // ShowDialog blocks, so Launch returns only after the user closes the window.
            new MainWindow().ShowDialog();
        }
    }
}
