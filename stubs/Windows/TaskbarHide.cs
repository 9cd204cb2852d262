// Stand-in for the TaskbarHide library: there is no Windows taskbar here, so hiding and showing it do nothing.
namespace TaskbarHide
{
    public static class Taskbar
    {
        public static void Hide() { }
        public static void Show() { }
    }
}
