namespace WindowsFormsControlLibrary1
{
    /// <summary>
    /// The WpfTextBlock of the dark-web detail view: UpdateText rebuilds the four coloured runs
    /// and measures the wrapped block at the control's width into CustSize, which the view sizes
    /// the control by.
    /// </summary>
    public class TextBlockWithGridWinFormsHost : DALLELOR.UI.WpfTextBlock
    {
        public System.Windows.Size CustSize { get; set; }

        public string TextValue { get; set; }

        public void UpdateText()
        {
            // Any assignment of Text rebuilds the runs from String1 to String4.
            Text = TextValue;
            textBlock.Measure(new System.Windows.Size(Width, double.PositiveInfinity));
            CustSize = textBlock.DesiredSize;
        }
    }
}
