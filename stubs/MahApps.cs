// Stand-in for MahApps.Metro.SimpleChildWindow (not served here): a plain WPF content control for the setup's overlays.
using System.Windows.Controls;

namespace MahApps.Metro.SimpleChildWindow
{
    public class ChildWindow : ContentControl { }
}
