/*
 * Refresh blocks until its element's dispatcher has run all work queued at Render priority or
 * higher, by synchronously invoking an empty delegate at that priority.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;

namespace CyraVel.Activities.Views
{
    public static class ExtensionMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Refresh(this UIElement uiElement) {
            uiElement.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(delegate { }));
        }
    }
}
