namespace DALLELOR.UI
{
    /// <summary>A control (a UserControl) that holds the progress bar of a ScanElement.</summary>
    public interface IProgressControl
    {
        ProgressBarEx ProgressBar { get; }
    }

    /// <summary>A panel (a UserControl) that a ScanElement opens with an animation.</summary>
    public interface IAnimatedPanel
    {
        void AnimationPrepare(int step);
        void AnimationBegin();
        void AnimationEnd();
    }
}
