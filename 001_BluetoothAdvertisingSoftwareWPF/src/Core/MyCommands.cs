/*
 * Defines the application's shared WPF routed commands and their keyboard shortcuts, all owned by
 * MainWindow. The static constructor builds every command once, before any of the static
 * properties is first read, and the properties then hand out those same instances to bindings and
 * menus. Most commands get a single Ctrl+letter gesture, while SaveDefaultConfiguration,
 * RemoveDefaultConfiguration and OpenLog get none and can only be invoked from the UI or code.
 */
namespace BluetoothAdvertisingSoftwareWPF.Core
{
    using System.Windows.Input;

    internal class MyCommands
    {
        #region инициализация команд

        /// <summary>
        /// Runs once per AppDomain, on first access to any MyCommands member, so every property is
        /// already filled when XAML or code reads it.
        /// </summary>
        static MyCommands()
        {
            // Each command gets its own gesture collection, because the RoutedCommand constructor
            // takes the gestures it will answer to; a Ctrl+letter gesture only fires where an
            // element on the focus route has a CommandBinding for that command.
            InputGestureCollection km = new InputGestureCollection();
            km.Add(new KeyGesture(Key.F, ModifierKeys.Control));
            // Every command is created with the same Name "MyCommands", so handlers must tell
            // commands apart by instance, not by Name.
            CommandAddFile = new RoutedCommand("MyCommands", typeof(MainWindow), km);
            
            InputGestureCollection km1 = new InputGestureCollection();
            km1.Add(new KeyGesture(Key.V, ModifierKeys.Control));
            CommandAddVCard = new RoutedCommand("MyCommands", typeof(MainWindow), km1);
            
            InputGestureCollection km2 = new InputGestureCollection();
            km2.Add(new KeyGesture(Key.R, ModifierKeys.Control));
            CommandRemoveAllFilesVCards = new RoutedCommand("MyCommands", typeof(MainWindow), km2);
            
            InputGestureCollection km3 = new InputGestureCollection();
            km3.Add(new KeyGesture(Key.D, ModifierKeys.Control));
            CommandDiscovery = new RoutedCommand("MyCommands", typeof(MainWindow), km3);

            InputGestureCollection km5 = new InputGestureCollection();
            km5.Add(new KeyGesture(Key.A, ModifierKeys.Control));
            CommandAboutProgram = new RoutedCommand("MyCommands", typeof(MainWindow), km5);

            InputGestureCollection km6 = new InputGestureCollection();
            km6.Add(new KeyGesture(Key.T, ModifierKeys.Control));
            CommandTips = new RoutedCommand("MyCommands", typeof(MainWindow), km6);

            InputGestureCollection km7 = new InputGestureCollection();
            km7.Add(new KeyGesture(Key.U, ModifierKeys.Control));
            CommandRegister = new RoutedCommand("MyCommands", typeof(MainWindow), km7);
            
            InputGestureCollection km8 = new InputGestureCollection();
            km8.Add(new KeyGesture(Key.S, ModifierKeys.Control));
            CommandSaveConfiguration = new RoutedCommand("MyCommands", typeof(MainWindow), km8);

            // These two are built without a gesture collection, so no shortcut triggers them.
            CommandSaveDefaultConfiguration = new RoutedCommand("MyCommands", typeof(MainWindow));
            CommandRemoveDefaultConfiguration = new RoutedCommand("MyCommands", typeof(MainWindow));
            
            InputGestureCollection km9 = new InputGestureCollection();
            km9.Add(new KeyGesture(Key.L, ModifierKeys.Control));
            CommandLoadConfiguration = new RoutedCommand("MyCommands", typeof(MainWindow), km9);

            InputGestureCollection km20 = new InputGestureCollection();
            km20.Add(new KeyGesture(Key.E, ModifierKeys.Control));
            CommandExit = new RoutedCommand("MyCommands", typeof(MainWindow), km20);

            InputGestureCollection km21 = new InputGestureCollection();
            km21.Add(new KeyGesture(Key.B, ModifierKeys.Control));
            CommandBuyNow = new RoutedCommand("MyCommands", typeof(MainWindow), km21);

            InputGestureCollection km22 = new InputGestureCollection();
            km22.Add(new KeyGesture(Key.G, ModifierKeys.Control));
            CommandGetItFree = new RoutedCommand("MyCommands", typeof(MainWindow), km22);

            // Like the default-configuration commands, OpenLog has no keyboard shortcut.
            CommandOpenLog = new RoutedCommand("MyCommands", typeof(MainWindow));
        }

        #endregion инициализация команд

        #region определение команд
        /// <summary>
        /// The setters are public, so any code can replace a command; bindings created earlier keep
        /// the old instance.
        /// </summary>
        public static RoutedCommand CommandAddFile { get; set; }
        public static RoutedCommand CommandAddVCard { get; set; }
        public static RoutedCommand CommandRemoveAllFilesVCards { get; set; }
        public static RoutedCommand CommandDiscovery { get; set; }
        public static RoutedCommand CommandAboutProgram { get; set; }
        public static RoutedCommand CommandTips { get; set; }
        public static RoutedCommand CommandRegister { get; set; }
        public static RoutedCommand CommandSaveConfiguration { get; set; }
        public static RoutedCommand CommandSaveDefaultConfiguration { get; set; }
        public static RoutedCommand CommandLoadConfiguration { get; set; }
        public static RoutedCommand CommandRemoveDefaultConfiguration { get; set; }
        public static RoutedCommand CommandExit { get; set; }
        public static RoutedCommand CommandBuyNow { get; set; }
        public static RoutedCommand CommandGetItFree { get; set; }
        public static RoutedCommand CommandOpenLog { get; set; }
        #endregion определение команд
    }
}
