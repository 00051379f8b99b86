/*
 * Hosts a borderless, transparent window that shows Window1 as a draggable desktop widget, kept
 * out of the taskbar and controlled from a notification-area icon. OnStartup builds the window and
 * restores its position from config.xml under local application data, falling back to 240,240. It
 * then wires the tray menu and blocks in ShowDialog. Every move of the window writes the position
 * back to that file, so the next start reopens it in the same place. The Run on Startup item
 * mirrors and toggles a DataCapper.lnk shortcut in the user's Startup folder.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;

namespace DataCapper
{
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Kept as a field so startup_Click can read and flip its check mark, which stands for
        /// whether the Startup shortcut exists.
        /// </summary>
        MenuItem startupmenuitem;
        /// <summary>
        /// Held so OnExit can dispose it and remove the icon from the notification area.
        /// </summary>
        NotifyIcon mynotifyicon;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            MainWindow = new Window();
            MainWindow.Background = System.Windows.Media.Brushes.Transparent;
            // WPF allows transparency only with WindowStyle None, so these three settings go
            // together and only Window1's own drawing is visible.
            MainWindow.AllowsTransparency = true;
            MainWindow.WindowStyle = WindowStyle.None;
            MainWindow.Content = new Window1();
            // The window takes its size from Window1 rather than a fixed width and height.
            MainWindow.SizeToContent = SizeToContent.WidthAndHeight;

            if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\DataCapper\\config.xml") == true)
            {
                VAkos.Xmlconfig xml = new VAkos.Xmlconfig(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\DataCapper\\config.xml", false);
                // Positions are saved with ToString and read back with double.Parse, both in the
                // current culture; a stored value that double.Parse cannot read throws here during
                // startup.
                MainWindow.Top = double.Parse(xml.Settings["toppos"].Value);
                MainWindow.Left = double.Parse(xml.Settings["leftpos"].Value);
            }
            else
            {
                MainWindow.Top = 240;
                MainWindow.Left = 240;
            }
            MainWindow.ShowInTaskbar = false;

            // Any left-button press on the window starts a drag, which raises LocationChanged and
            // so saves the new position.
            MainWindow.MouseLeftButtonDown += (b, c) => MainWindow.DragMove();
            MainWindow.LocationChanged += new EventHandler(MainWindow_LocationChanged);

            mynotifyicon = new NotifyIcon();
            mynotifyicon.Text = "DataCapper";
            mynotifyicon.Icon = DataCapper.Properties.Resources.smallicon;
            mynotifyicon.Visible = true;
            mynotifyicon.DoubleClick += new EventHandler(mynotifyicon_Click);

            ContextMenu mycontextmenu = new ContextMenu();

            startupmenuitem = new MenuItem("Run on &Startup", new EventHandler(startup_Click));
            // The check mark starts from whether the shortcut is present, not from any stored
            // setting.
            if (System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\DataCapper.lnk") == true)
            {
                startupmenuitem.Checked = true;
            }
            else
            {
                startupmenuitem.Checked = false;
            }
            mycontextmenu.MenuItems.Add("&About...", new EventHandler(aboutmenuitem_Click));
            mycontextmenu.MenuItems.Add("&Restore window position", new EventHandler(restorepos_Click));
            mycontextmenu.MenuItems.Add("&Bring to Top", new EventHandler(bringtotop_Click));
            mycontextmenu.MenuItems.Add(startupmenuitem);
            mycontextmenu.MenuItems.Add("&Exit", new EventHandler(exitmenuitem_Click));

            mynotifyicon.ContextMenu = mycontextmenu;

            MainWindow.ShowDialog(); //Runs instead of mainwindow.show(), so must be last statement in startup code
        }

        private void exitmenuitem_Click(Object sender, EventArgs e)
        {
            App.Current.Shutdown();
        }

        private void restorepos_Click(Object sender, EventArgs e)
        {
            // Moving to 240,240 also fires LocationChanged, so the default position is saved.
            // Cycling through Minimized back to Normal brings the window back into view.
            MainWindow.Top = 240;
            MainWindow.Left = 240;
            MainWindow.Visibility = Visibility.Visible;
            MainWindow.WindowState = WindowState.Minimized;
            MainWindow.WindowState = WindowState.Normal;
        }

        private void mynotifyicon_Click(Object sender, EventArgs e)
        {
            // A double-click toggles between hidden and visible, then uses the same
            // Minimized-to-Normal cycle to surface the window.
            if (MainWindow.Visibility == Visibility.Visible)
            {
                MainWindow.Visibility = Visibility.Hidden;
            }
            else
            {
                MainWindow.Visibility = Visibility.Visible;
            }
            MainWindow.WindowState = WindowState.Minimized;
            MainWindow.WindowState = WindowState.Normal;
        }

        private void aboutmenuitem_Click(Object sender, EventArgs e)
        {
            System.Windows.MessageBox.Show("DataCapper 1.1" + "\n" + "Copyright © 2007 Sample Author" + "\n" + "http://author-site.example");
        }

        private void bringtotop_Click(Object sender, EventArgs e)
        {
            // Turning Topmost on and straight off raises the window above others once without
            // pinning it there.
            MainWindow.Topmost = true;
            MainWindow.Topmost = false;
        }
        
        private void startup_Click(Object sender, EventArgs e)
        {
            // The check mark is trusted as the shortcut's state; File.Delete does not throw when
            // the file is already gone.
            if (startupmenuitem.Checked)
            {
                System.IO.File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\DataCapper.lnk");
                startupmenuitem.Checked = false;
            }
            else
            {
                // The shortcut is copied from the executable's folder, whatever the working
                // directory.
                System.IO.File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataCapper.lnk"), Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\DataCapper.lnk", true);
                // The copy above overwrites any existing shortcut, so checking the item twice over
                // is harmless.
                startupmenuitem.Checked = true;
            }
        }

        private void MainWindow_LocationChanged(Object sender, EventArgs e) //Moveable widget! - Haha
        {
            // This runs on every location change, including the steps of a drag, so the file is
            // opened, updated and committed each time.
            VAkos.Xmlconfig xml = new VAkos.Xmlconfig(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\DataCapper\\config.xml", false);

            xml.Settings["toppos"].Value = MainWindow.Top.ToString();
            xml.Settings["leftpos"].Value = MainWindow.Left.ToString();
            xml.Commit();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Without this the tray icon can linger in the notification area after the process
            // ends.
            mynotifyicon.Dispose();
            base.OnExit(e);
        }

        [DebuggerNonUserCode]
        [STAThread]
        public static void Main()
        {
            // Run calls OnStartup, whose ShowDialog drives the widget window.
            App app = new App();
            app.Run();
        }
    }
}
