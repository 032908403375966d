/*
 * Carries a drawer change to its handlers: the drawer's view, its slide offset and its new state.
 */
using System;
using Android.Views;

namespace RenvoNor
{
    public delegate void ActionBarDrawerChangedEventHandler(object sender, ActionBarDrawerEventArgs e);

    public class ActionBarDrawerEventArgs : EventArgs
    {
        public View DrawerView { get; set; }
        public float SlideOffset { get; set; }
        public int NewState { get; set; }
    }
}
