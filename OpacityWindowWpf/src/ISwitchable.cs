namespace OpacityWindowWpf
{
    /// <summary>
    /// A page that GuideMainMenu can navigate to; the state passed with Switcher.Switch is handed on here.
    /// </summary>
    public interface ISwitchable
    {
        void ForwardedObjectState(object state);
    }
}
