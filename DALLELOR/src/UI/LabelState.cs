/*
 * Label that shows an enabled or disabled screen-tracking state, replaced by a not-installed
 * message in highlight colour when the extension flag is false.
 */
using System.Windows.Forms;

namespace DALLELOR.UI
{
    internal class LabelState : Label
	{
	    private bool _state;

	    private string _text;

	    private bool _extInstalled;

        public override string Text
		{
			// Null is stored but read back as an empty string.
			get { return _text ?? string.Empty; }
			set
			{
				_text = value;
				Invalidate();
			}
		}

        /// <summary>
        /// Read only inside the State setter, so it has to be set before State for a change to
        /// show.
        /// </summary>
        public bool ExtInstalled
        {
            get { return _extInstalled; }
            set { _extInstalled = value; }
        }

        public bool State
		{
			get { return _state; }
			set
			{
				_state = value;
				Text = _state ? Translation.Strings.ScreenTracking_ScreenTracking_Enabled : Translation.Strings.ScreenTracking_ScreenTracking_Disabled;
				ForeColor = _state ? Skin.GlobalTextColor : Skin.LabelDisabledTextColor;
				if (!_extInstalled)
				{
					Text = Translation.Strings.ScreenTracking_CheckIfInstalled_Not_Installed;
					ForeColor = Skin.HighlightColor;
				}
			}
		}

	}
}
