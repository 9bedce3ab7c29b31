using System;
using System.Windows.Controls;

namespace OpacityWindowWpf
{
    public static class Switcher
    {
        public static GuideMainMenu PageSwitcher;

        public static void Switch(UserControl newPage)
        {
            PageSwitcher.Navigate(newPage);
        }

        public static void Switch(UserControl newPage, Object state)
        {
            PageSwitcher.Navigate(newPage, state);
        }
    }
}
