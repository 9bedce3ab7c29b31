namespace DALLELOR.UI
{
    /// <summary>Which image set an ImageCheckBox shows.</summary>
    public enum ImageCheckBoxState
    {
        Neutral,
        Bad,
        Good
    }
}
