using System.Windows;
using System.Windows.Controls;
using CyraVel.Activities.Support;
using CyraVel.Activities.Support.Enums;

namespace CyraVel.Activities.Views
{
    public partial class PerformActionView
    {
        /// <summary>
        /// The view model behind this window, fixed by the constructor for the window's lifetime.
        /// </summary>
        private readonly IPerformAction performActionViewModel;
        /// <summary>
        /// Declares the C runtime _fpreset from msvcr100.dll, which resets that runtime's
        /// floating-point state; calling it fails at run time if that DLL cannot be loaded.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("msvcr100.dll", EntryPoint = "_fpreset", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int _fpreset();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PerformActionView(IPerformAction performActionViewModel)
        {
        }
    }
}
