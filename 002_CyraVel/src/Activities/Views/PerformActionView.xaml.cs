/*
 * Modal host that runs one action from an IPerformAction view model and closes itself when the
 * action returns. Once loaded, the window queues the action behind rendering, runs it on its own
 * dispatcher thread and then closes, so a caller's ShowDialog blocks until the action has
 * finished.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.Views
{
    public partial class PerformActionView
    {
        private readonly IPerformAction performActionViewModel;
        [System.Runtime.InteropServices.DllImportAttribute("msvcr100.dll", EntryPoint = "_fpreset", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int _fpreset();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // The action runs once the window has been drawn, and the window closes when it is done.
            this.Dispatcher.BeginInvoke(DispatcherPriority.ContextIdle, new Action(() =>
            {
                // The action runs on the UI thread, so the window handles no input until
                // PerformAction returns.
                this.performActionViewModel.PerformAction();
                this.Close();
            }));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PerformActionView(IPerformAction performActionViewModel)
        {
            this.performActionViewModel = performActionViewModel;
            this.InitializeComponent();
            // DataContext is set after InitializeComponent, so XAML bindings resolve against the
            // view model once the element tree exists.
            this.DataContext = performActionViewModel;
        }
    }
}
