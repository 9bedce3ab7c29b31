/*
 * Looks up whether an email address or a password appears in data breaches, and drives the
 * screen's skinning and animated progress display around that lookup. OnSearch validates the input
 * and starts background workers. ClientWorker_DoWork calls the client off the UI thread, and
 * ClientWorker_RunWorkerCompleted renders the result; for email, DisplayEmailSearchResults
 * compares it with the previous search of the same address. Each result row is a ResultElement
 * paired with a hidden details Label, stored in _elementButtons and placed next to each other in
 * fpResult. OnBreachClick and UpdateScrollValue depend on that pairing to toggle details and to
 * drive the custom scrollbar sbPanel. _address and passwordPlaceholder must be set before the
 * worker runs, and previousEmailEntered and currentBreaches are updated after each email result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;
using Util;

namespace DALLELOR.UI.Screens
{
    public partial class ScreenPwnedSearch : UserControl, ICentralized
    {
        #region INIT

        private void SetSkin()
        {
            // Applies skin and config colours to every label, list and scrollbar on the screen.
            // Some controls are assigned more than once: emailPasswordGlacialList and
            // cbEmailPassword are recoloured again under Controls, so the later assignments are
            // the ones that stay in effect.
            txtEmail.BorderColor = Skin.TextBox.BorderColor;
            emailPasswordGlacialList.BackColor = cbEmailPassword.BackColor = Color.FromArgb(68, 74, 77);
            emailPasswordGlacialList.SelectionColor = Skin.List.SelectionColor;
            BackgroundImage = null;
            cbEmailPassword.ForeColor = Skin.List.ItemColor;

            var converter = new ColorConverter();

            // The config holds colours as strings, and ColorConverter turns them into Color
            // values. GlobalTextColor is stored on the instance because the list item builders
            // further down read it.
            GlobalTextColor = (Color)converter.ConvertFromString(pwConfig.GlobalTextColor);
            var globalText = GlobalTextColor;

            var color1 = (Color) converter.ConvertFromString(pwConfig.DarkWebYellow);
            var color2 = (Color) converter.ConvertFromString(pwConfig.DarkWebGreen);

            //Panel 1

            glLargestBreaches.BorderColor = 
                glRecentlyAddedBreaches.BorderColor = Skin.List.BackgroundColor;
            glRecentlyAddedBreaches.SelectionColor = glLargestBreaches.SelectionColor =
                Skin.List.BackgroundColor;
            glRecentlyAddedBreaches.SuperFlatClickedColor = glLargestBreaches.SuperFlatClickedColor =
                Skin.List.BackgroundColor;
            glRecentlyAddedBreaches.SelectedTextColor = glLargestBreaches.SelectedTextColor =
                glBiggestBreches.SelectedTextColor = globalText;
           
            glBiggestBreches.BackColor =
                glLargestBreaches.BackColor = glRecentlyAddedBreaches.BackColor = 
                Skin.List.BackgroundColor;

            var label1 = panel1Label1;
            var label2 = panel1Label2;
            var label3 = panel1Label3;


            label1.ForeColor = label2.ForeColor =
                label3.ForeColor = globalText;

            var l1 = panel3Label1;
            var l2 = panel3Label2;
            var l3 = panel3Label3;
            var l4 = panel3Label4;
            var l5 = panel3Label5;
            var l6 = panel3Label6;
            var l7 = panel3Label7;
            var l8 = l2Place;
            var l9 = l3Place;
            var l10 = l4Place;
            var l11 = l5Place;
            var l12 = l6Place;
           

            l12.ForeColor = l11.ForeColor = l10.ForeColor =
                l9.ForeColor = l8.ForeColor = l7.ForeColor =l6.ForeColor =
                    lHacking.ForeColor = GlobalTextColor;

            l1.ForeColor = l2.ForeColor = l3.ForeColor = l4.ForeColor =
                l5.ForeColor = l6.ForeColor = l7.ForeColor  =
                    GlobalTextColor;

            var t1 = lDataTitle;
            var t2 = lSocial;
            var t3 = lCC;
            var t4 = lMedical;
            var t5 = lDrivers;
            var t6 = lPhone;
            var t7 = lEmail;
            var t8 = ldob;
            var t9 = lssn;

            lChangingStatus.ForeColor = t9.ForeColor = t8.ForeColor = t7.ForeColor =
                t6.ForeColor = t5.ForeColor = t4.ForeColor = t3.ForeColor = t2.ForeColor = t1.ForeColor
                    = GlobalTextColor;


             // PWNED LABELS

            var pl1 = lDescription;
            var pl2 = txtEmail;
            var pl3 = lWebsitesText;
            var pl4 = lAccountText;
            var pl5 = lPasteAccountText;
            var pl6 = lPastesText;

            lbCheckAccount.ForeColor = pl6.ForeColor = pl5.ForeColor =
                pl4.ForeColor = pl3.ForeColor = pl2.ForeColor = pl1.ForeColor
                    = GlobalTextColor;

            //Controls
  
            lbTitle.ForeColor = Skin.GlobalTextColor;
            btnSearch.TextColor = Skin.RegisterButtonColor;

            cbEmailPassword.BackColor = Skin.ComboBox.BackgroundGray;

            emailPasswordGlacialList.BackColor = Skin.ComboBox.BackgroundGray;
            emailPasswordGlacialList.HotTrackingColor = Skin.ComboBox.BackgroundGrayHover;
            emailPasswordGlacialList.SelectionColor = Skin.ComboBox.BackgroundGrayHover;
            emailPasswordGlacialList.SuperFlatClickedColor = Skin.ComboBox.BackgroundGrayHover;
            emailPasswordGlacialList.ForeColor = Skin.GlobalTextColor;
            emailPasswordGlacialList.SelectedTextColor = Skin.GlobalTextColor;

            //Breaches IDS
            var wl1 = lBigestDarkWebBreaches;
            var wl2 = lProcentHacking;
            var wl3 = lDarkWebScan;
            var wl4 = lPwnedTitleResult;
            var wl5 = lWebsitesCount;
            var wl6 = lPastesCount;
            var wl7 = lPasteAccountCount;
            var wl8 = lAccountCount;
            var lbGivenBreaches = lRecently;

            // Counts, breach titles and the result headline use the DarkWebYellow config colour so
            // they stand out from the GlobalTextColor body text.
            wl5.ForeColor = wl6.ForeColor = wl7.ForeColor =
            wl8.ForeColor = lbGivenBreaches.ForeColor = lBreaches.ForeColor= color1;
            wl1.ForeColor = wl2.ForeColor = wl3.ForeColor = wl4.ForeColor= color1;

            //The location labels color
            var col1 = col1Label1;
            var col2 = col1Label2;
            var col3 = col1Label3;
            var col4 = col2Label1;
            var col5 = col2Label2;
            var col6 = col2Label3;
            var col7 = col2Label3;
            var col8 = col2Label4;
            var col9 = col3Label1;
            var col10 = col3Label2;
            var col11 = col3Label3;
            var col12 = col3Label3;
            var col13 = col3Label4;
            var col14 = col3Label5;
            var col15 = col3Label6;
            var col16 = col3Label7;
            var col17 = col3Label8;
            var col18 = col3Label9;

            col18.ForeColor = col3Label10.ForeColor = GlobalTextColor;

            col17.ForeColor = col16.ForeColor = col15.ForeColor = col14.ForeColor =
            col13.ForeColor = col12.ForeColor = col11.ForeColor = col10.ForeColor = col9.ForeColor= globalText;

            col8.ForeColor = col7.ForeColor = col6.ForeColor = col5.ForeColor =
            col4.ForeColor = col3.ForeColor = col2.ForeColor = col1.ForeColor = col1Label1.ForeColor = GlobalTextColor;

            //ScrollBar
            sbPanel.ScrollVerticalBorder = Skin.ScrollBar.BorderColor;
            sbPanel.ScrollVerticalChannel = Skin.ScrollBar.ChannelColor;
            sbPanel.ScrollVerticalThumb = Skin.ScrollBar.ThumbColor;
            sbPanel.DownArrowImage = Resources.scroll_downArrow2;
            sbPanel.UpArrowImage = Resources.scroll_upArrow2;
        }

        private void SetGlobalCity()
        {
            // Copies the configured city names into the ten column-3 labels by position. Only
            // indexes 0 to 9 have a case, so an 11th or later entry is ignored. A shorter array
            // leaves the remaining labels with whatever text they already had.
            for (int i = 0; i < pwConfig.GlobalScan_CityListLimit10.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        col3Label1.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 1:
                        col3Label2.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 2:
                        col3Label3.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 3:
                        col3Label4.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 4:
                        col3Label5.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 5:
                        col3Label6.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 6:
                        col3Label7.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 7:
                        col3Label8.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 8:
                        col3Label9.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                    case 9:
                        col3Label10.Text = pwConfig.GlobalScan_CityListLimit10[i];
                        break;
                }
            }
        }

        private void FillLargestBreaches(List<Breach> breaches)
        {
            // Sorts the caller's list in place, largest PwnCount first, so the caller sees the new
            // order too. The loop then shows at most the top four; with two breaches, only two
            // rows are added.
            breaches.Sort((x, y) => y.PwnCount.CompareTo(x.PwnCount));    // Sort
            glLargestBreaches.BeginUpdate();
            glLargestBreaches.Items.Clear();
            for (var i = 0; i < 4; i++)
            {
                //Add only first 4 items
                if (breaches.Count > i) AddItemToList(breaches[i], glLargestBreaches);
            }
            glLargestBreaches.EndUpdate();
            glLargestBreaches.Invalidate();
        }

        private void FillBiggestBreaches()
        {
            // Sorts allBreaches in place by PwnCount, descending, then adds the top five one at a
            // time.
            allBreaches.Sort((x, y) => y.PwnCount.CompareTo(x.PwnCount));    //Sort
            glBiggestBreches.Items.Clear();
            for (var i = 0; i < 5; i++)
            {
                // Each row is committed and repainted on its own, then DoEvents lets the paint
                // happen before a 250 ms sleep. The rows therefore appear one by one over about
                // 1.25 seconds, and the calling thread is blocked for that time.
                glBiggestBreches.BeginUpdate();
                AddItemBiggestBreches(allBreaches[i], glBiggestBreches);
                glBiggestBreches.EndUpdate();
                glBiggestBreches.Invalidate();
                Application.DoEvents();
                Thread.Sleep(250);
            }
        }

        private void FillRecentlyAddedBreaches(string[] breaches)
        {
            glRecentlyAddedBreaches.BeginUpdate();
            glRecentlyAddedBreaches.Items.Clear();
            foreach (var breach in breaches)
            {
                AddItemToList(breach, glRecentlyAddedBreaches);
            }
            glRecentlyAddedBreaches.EndUpdate();
            glRecentlyAddedBreaches.Invalidate();
        }

        private void AddItemBiggestBreches(Breach breach, GlacialList list)
        {
            var lgi = new GLItem(list) {ForeColor = GlobalTextColor, BackColor = Skin.List.BackgroundColor,
                Tag = breach};

            // Drops the last six digits of the count before formatting, so a PwnCount of 772904991
            // yields "772".
            var billions = breach.PwnCount.ToString().Substring(0, breach.PwnCount.ToString().Length - 6);
            var details = new GLSubItem
            {
                Text = string.Format(Strings._10MillionCompromisedAccounts, billions, breach.Name),
                ForeColor = GlobalTextColor,
                BackColor = Skin.List.BackgroundColor
            };

            lgi.SubItems.AddRange(new[] { details });

            list.Items.Add(lgi);
        }

        /// <summary>
        /// Builds a bare row with a single text sub-item. It takes only the skin item colour, not
        /// the background or tag that the breach rows get.
        /// </summary>
        private void AddEmailPasswordToList(GlacialList list, string text)
        {
            var lgi = new GLItem {ForeColor = Skin.List.ItemColor};
            var details = new GLSubItem { Text = text };
            lgi.SubItems.Add(details);
            list.Items.Add(lgi);
        }

        /// <summary>
        /// Builds a breach row with two sub-items: an icon column showing image 0, right-aligned,
        /// and the title. The Breach object goes into Tag so click handlers can get back to it.
        /// </summary>
        private void AddItemToList(Breach breach, GlacialList list)
        {
            var lgi = new GLItem(list)
            {
                ForeColor = GlobalTextColor,
                BackColor = Skin.List.BackgroundColor,
                Tag = breach
            };
            var pbIcon = new GLSubItem
            {
                ImageIndex = 0,
                ImageAlignment = HorizontalAlignment.Right
            };

            var details = new GLSubItem
            {
                Text = breach.Title,
                ForeColor = GlobalTextColor,
                BackColor = Skin.List.BackgroundColor
            };

            lgi.SubItems.AddRange(new[] { pbIcon, details });

            list.Items.Add(lgi);
        }

        /// <summary>
        /// Same row layout as the Breach overload, but the given string serves as both the text and
        /// the Tag.
        /// </summary>
        private void AddItemToList(string breach, GlacialList list)
        {
            var lgi = new GLItem(list)
            {
                ForeColor = GlobalTextColor,
                BackColor = Skin.List.BackgroundColor,
                Tag = breach
            };
            var pbIcon = new GLSubItem
            {
                ImageIndex = 0,
                ImageAlignment = HorizontalAlignment.Right
            };

            var details = new GLSubItem
            {
                Text = breach,
                ForeColor = GlobalTextColor,
                BackColor = Skin.List.BackgroundColor
            };

            lgi.SubItems.AddRange(new[] { pbIcon, details });

            list.Items.Add(lgi);
        }

        private void AddBreach(Breach breach)
        {
            // Layout is suspended so that adding two controls causes a single relayout of the flow
            // panel.
            fpResult.SuspendLayout();
            var resultElement = new ResultElement
            {
                BackColor = Skin.CustomFields.BackColor,
                Margin = new Padding(0, 0, 0, 4),
                Title = breach.Title,
                InfoText = Strings.Info
            };
            resultElement.ItemClicked += OnBreachClick;

            // The details label starts hidden and is only shown when its ResultElement is clicked.
            // The description is passed through StripTagsRegex before it is displayed.
            var detailsLabel = new Label
            {
                BackColor = Skin.CustomFields.BackColor,
                ForeColor = Skin.GlobalTextColor,
                Margin = new Padding(0, 0, 0, 4),
                Padding = new Padding(10, 5, 10, 5),
                Text = breach.Description.StripTagsRegex(),
                Visible = false,
                AutoSize = true
            };

            detailsLabel.Size = resultElement.Size;
            // A maximum width equal to the element's width with height 0 lets AutoSize wrap the
            // text at that width and grow as tall as it needs.
            detailsLabel.MaximumSize = new Size(resultElement.Width, 0);

            // The element and its label are added to fpResult one right after the other.
            // OnBreachClick relies on the label's index in fpResult to work out how far to scroll.
            _elementButtons.Add(resultElement, detailsLabel);

            fpResult.Controls.Add(resultElement);
            fpResult.Controls.Add(detailsLabel);
            fpResult.ResumeLayout();
        }

        /// <summary>
        /// Shows a single "not found" row that is built like a breach row. Its empty, hidden label
        /// is still registered so that OnBreachClick finds a pair for this element as well.
        /// </summary>
        private void AddDummyProfile()
        {
            fpResult.SuspendLayout();
            var resultElement = new ResultElement
            {
                BackColor = Skin.CustomFields.BackColor,
                Margin = new Padding(0, 0, 0, 3),
                Title = Strings.YourAccountHasNotBeenFoundInAnyDataBreach,
                TextAlign = ContentAlignment.MiddleCenter,
                FillDockedContent = DockStyle.Fill,
            };

            resultElement.ItemClicked += OnBreachClick;
            resultElement.InfoVisible = false;

            var detailsLabel = new Label
            {
                BackColor = Skin.CustomFields.BackColor,
                ForeColor = Skin.GlobalTextColor,
                Visible = false
            };


            _elementButtons.Add(resultElement, detailsLabel);
            fpResult.Controls.Add(resultElement);
            fpResult.Controls.Add(detailsLabel);
            fpResult.ResumeLayout();
        }

        #endregion

        #region Events

        private void OnBreachClick(object sender, EventArgs e)
        {
            // Looks up the label paired with the clicked ResultElement and toggles whether it is
            // shown.
            Label label = null;
            _elementButtons.TryGetValue(sender as ResultElement, out label);

            if (label != null)
            {
                label.Visible = !label.Visible;
            }

            int scrollValue = 0;

            if (label.Visible)
            {
                // When a label has just been shown, this sums the height and the top and bottom
                // margins of every visible control up to and including that label, which gives the
                // label's bottom edge in content coordinates. For example, visible controls of
                // height 40 with a bottom margin of 4 and a top margin of 0, three of them, give
                // 132; with fpResult.Height 100, scrollValue becomes 32.
                var labelIndex = fpResult.Controls.IndexOf(label);
                var totalHeight = 0;
                for (var i = 0; i <= labelIndex; i++)
                {
                    var control = fpResult.Controls[i];
                    if (control == null) continue;
                    if (control.Visible)
                    {
                        totalHeight += control.Height;
                        totalHeight += control.Margin.Top;
                        totalHeight += control.Margin.Bottom;
                    }
                }
                scrollValue = totalHeight - fpResult.Height;
            }
            // The new value is applied only when it is non-negative, larger than the current one,
            // and the label is visible. Expanding a row therefore only scrolls down far enough to
            // bring it into view; collapsing a row never moves the scroll position.
            sbPanel.Value = scrollValue >= 0 && scrollValue > sbPanel.Value && label.Visible ? scrollValue : sbPanel.Value;
            UpdateScrollValue(true);
        }

        /// <summary>
        /// Recomputes the range of sbPanel from the content height of fpResult, then syncs the
        /// scroll position one way or the other. When allowValueChange is false, sbPanel follows
        /// the panel's current AutoScrollPosition; when it is true, the panel is moved to
        /// sbPanel.Value and the bar is then read back.
        /// </summary>
        private void UpdateScrollValue(bool allowValueChange = false)
        {
            sbPanel.Minimum = 0;
            sbPanel.Maximum = fpResult.DisplayRectangle.Height;
            // Worked example: DisplayRectangle height 900, with sbPanel and fpResult both 300
            // high. Maximum is 900, LargeChange is 900/300 + 300 = 303, the bar is visible because
            // 300 < 900, t is 3, and Maximum ends at 903.
            sbPanel.LargeChange = sbPanel.Maximum / sbPanel.Height + fpResult.Height;
            sbPanel.SmallChange = 15;
            if (sbPanel.Height >= sbPanel.Maximum)
            {
                sbPanel.Visible = false;
            }
            else
            {
                sbPanel.Visible = true;
            }

            var t = sbPanel.LargeChange - sbPanel.Height;
            sbPanel.Maximum += t;
            if (!allowValueChange)
            {
                // AutoScrollPosition reports negative offsets, which is why Math.Abs is applied
                // when reading it into the bar's value.
                sbPanel.Value = Math.Abs(fpResult.AutoScrollPosition.Y);
            }
            else
            {
                fpResult.AutoScrollPosition = new Point(fpResult.AutoScrollPosition.X, Math.Abs(sbPanel.Value));
                sbPanel.Value = Math.Abs(fpResult.AutoScrollPosition.Y);
            }
        }

        private void OnSearch(object sender, EventArgs e)
        {
            // The search mode comes from the text of the combo box's selected item, compared with
            // the translated labels for email and password.
            var isEmailSeach = cbEmailPassword.lSelectedItem.Text == Strings.TxtEmail;
            var isPasswordSearch = cbEmailPassword.lSelectedItem.Text == Strings.UserPass_UserPass_Password;

            // Because && binds tighter than ||, this reads as (password mode and ClientWorker
            // busy) or AnimationWorker busy. A running animation therefore blocks a new search in
            // either mode.
            if (isPasswordSearch && ClientWorker.IsBusy || AnimationWorker.IsBusy)
                return;
            if (isEmailSeach && _bgSearch != null && _bgSearch.IsBusy)
                return;
            if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDarkWeb2Nd)
            {
                return;
            }
            // When LocalSettings.Regged is false, the search does not run and the BeforeClean
            // screen is shown instead.
            if (LocalSettings.Regged == false)
            {
                Main.ShowScreen(ScreenControls.BeforeClean);
                return;
            }
            errorProvider.Clear();

            if (isEmailSeach)
            {
                if (!IsEmailValid())
                    return;
                // The typed address is recorded here so that DisplayEmailSearchResults can later
                // store it as previousEmailEntered.
                currentEmailEntered = txtEmail.Text;
                _searchValues = new SearchValues(currentEmailEntered, string.Empty);

                if (Main != null)
                {
                    Main.ScanState = ScanStates.InProgress;
                }
                // A new cancellable worker is created for each email search, and _searchValues is
                // passed to it as the argument. The animation worker is then started alongside it
                // while the progress panel is shown.
                _bgSearch = new BackgroundWorker {WorkerSupportsCancellation = true};
                _bgSearch.DoWork += _bgSearch_DoWork;
                _bgSearch.RunWorkerCompleted += _bgSearch_RunWorkerCompleted;
                _bgSearch.RunWorkerAsync(_searchValues);

                ResetAnimation();
                PanelVisible = VisiblePanel.PanelProgress;
                pnlSearchProgress.Refresh();
                pnlSearchProgress.BringToFront();

                _bgSearchAnimation = new BackgroundWorker {WorkerSupportsCancellation = true};
                _bgSearchAnimation.DoWork += _bgSearchAnimation_DoWork;
                _bgSearchAnimation.ProgressChanged += _bgSearchAnimation_ProgressChanged;
                _bgSearchAnimation.RunWorkerCompleted += _bgSearchAnimation_RunWorkerCompleted;

                _bgSearchAnimation.RunWorkerAsync();
            }
            else if (isPasswordSearch)
            {
                if (!IsPasswordValid())
                    return;
                // The password text is stored in a field because ClientWorker_DoWork reads it from
                // there rather than from the text box.
                passwordPlaceholder = txtEmail.Text;
                ResetAnimation();
                PanelVisible = VisiblePanel.PanelProgress;
                pnlSearchProgress.BringToFront();
                pnlSearchProgress.Refresh();

                if (AnimationWorker.IsBusy)
                    AnimationWorker.CancelAsync();
                AnimationWorker.RunWorkerAsync();
                // The animation and the lookup run at the same time.
                // ClientWorker_RunWorkerCompleted then fills in the result views.
                ClientWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only rejects an empty box; any non-empty text is accepted as a password.
        /// </summary>
        private bool IsPasswordValid()
        {
            if (txtEmail.Text == "")
            {
                var message = Strings.PasswordCannotBeEmptyError;
                errorProvider.SetError(txtEmail, message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Combines MailAddress parsing with a check on the last domain label. On success it also
        /// sets _address, which ClientWorker_DoWork reads.
        /// </summary>
        private bool IsEmailValid()
        {
            var message = Strings.TxtInvalidEmail;
            try
            {
                var emailToControl = txtEmail.Text;
                _address = new MailAddress(emailToControl);

                var count = 0;

                for (var i = emailToControl.Length - 1; i >= 0; i--)
                {
                    if (emailToControl[i] == '@')
                    {
                        errorProvider.SetError(txtEmail, message);
                        return false;
                    }
                    if (emailToControl[i] == '.')
                    {
                        break;
                    }

                    count++;
                }

                if (count < 2)
                {
                    errorProvider.SetError(txtEmail, message);
                    return false;
                }

                errorProvider.SetError(txtEmail, "");
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (FormatException)
            {
                errorProvider.SetError(txtEmail, message);
                return false;
            }
        }

        /// <summary>
        /// Typing clears any validation error shown on the text box.
        /// </summary>
        private void txtEmail_TextChanged(object sender, EventArgs e)
        {
            errorProvider.SetError(txtEmail, "");
        }

        private void SupressEnter(object sender, KeyEventArgs e)
        {
            // Enter starts the search. SuppressKeyPress keeps the key from also reaching the text
            // box, and null is passed as the event args because OnSearch does not read them.
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                OnSearch(sender, null);
            }
        }

        #endregion

        #region ClientWorker

        /// <summary>
        /// Runs on the worker thread. In email mode it fetches the breach list for _address;
        /// otherwise it returns the pwned flag and writes the number of occurrences into
        /// numberOfPasswordOccurences. The completed handler casts e.Result to the type that
        /// matches the mode.
        /// </summary>
        private void ClientWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (cbEmailPassword.lSelectedItem.Text == Strings.TxtEmail)
            {
                var breaches = client.GetAccountBreaches(_address.Address);
                e.Result = breaches;
            }
            else
            {
                var result = client.IsPasswordPwned(passwordPlaceholder, out numberOfPasswordOccurences);
                e.Result = result;
            }
        }

        private void ClientWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the worker failed, the previous results are left exactly as they were.
            if (e.Error != null)
                return;
            // Both the result controls and the element-to-label map are cleared together, so
            // OnBreachClick never finds entries left over from an earlier search.
            fpResult.Controls.Clear();
            _elementButtons.Clear();

            if (cbEmailPassword.lSelectedItem.Text == Strings.TxtEmail)
            {
                viewingPreviousResults = false;
                DisplayEmailSearchResults(e.Result as List<Breach>);
            }
            else
            {
                lbPreviousResultsFound.Visible = false;
                tpPasswordResultImage.Visible = true;
                if ((bool) e.Result)
                {
                    // The "n0" format adds group separators and no decimals, so 1234567 shows as
                    // "1,234,567" under a culture that uses commas.
                    var numberOfOccurences = string.Format("{0:n0}", numberOfPasswordOccurences);
                    lPwnedTitleResult.Text = string.Format(Strings.PasswordPwnedXTimes, numberOfOccurences);
                    lDescription.Text =
                        String.Format(Strings.ThisSpecificPasswordHasBeenFoundInOneOrMoreDataBreaches01,
                            Environment.NewLine, Strings.WeHighlyRecommendUpdatingYourPasswordToKeepYourAccountProtected);
                    lDescription.Visible = true;
                    tpPasswordResultImage.SuspendLayout();
                    pbPwnedResult.Image = Resources.darkweb_passwordfound;
                    tpPasswordResultImage.Refresh();
                    tpPasswordResultImage.ResumeLayout();
                    tpPasswordResultImage.BringToFront();
                    txtEmail.Clear();
                }
                else
                {
                    lPwnedTitleResult.Text = Strings.PasswordNotPwned;
                    lDescription.Visible = false;
                    tpPasswordResultImage.SuspendLayout();
                    pbPwnedResult.Image = Resources.darkweb_nopasswordfound;
                    tpPasswordResultImage.Refresh();
                    tpPasswordResultImage.ResumeLayout();
                    tpPasswordResultImage.BringToFront();
                    txtEmail.Clear();
                }
            }
        }

        private void DisplayEmailSearchResults(List<Breach> breaches)
        {
            // Chooses one of three views: a repeat search for the same address, a normal result
            // list, or the "not found" row when the list is null or empty.
            if (breaches != null && breaches.Count > 0)
            {
                // This branch applies when the address in the text box matches the previous search
                // and a stored earlier result is not what is being shown.
                if (previousEmailEntered != null && previousEmailEntered == txtEmail.Text && !viewingPreviousResults)
                {
                    // If no previous breaches are stored, or the new list is not longer than the
                    // old one, the search is treated as having found nothing new. The not-found
                    // image is shown with the "previous results" label.
                    if (previousBreaches == null || previousBreaches.Count >= breaches.Count)
                    {
                        tpPasswordResultImage.Visible = true;
                        pbPwnedResult.Image = Resources.darkweb_email;
                        lbPreviousResultsFound.Visible = true;
                        lDescription.Visible = false;
                        txtEmail.Clear();
                        lPwnedTitleResult.Text = String.Format(Strings.EmailBreachNotFound, Environment.NewLine);
                    }
                    else
                    {
                        tpPasswordResultImage.Visible = false;
                        lbPreviousResultsFound.Visible = false;
                        lDescription.Visible = true;
                        lDescription.Text =
                            String.Format(Strings.TheFollowingDataBreachesSeemToContainYourEmailAddressAndPossiblyAdditionalIdentifiableInformation01, Environment.NewLine,
                                Strings.WeHighlyRecommendUpdatingYourPasswordToKeepYourAccountProtected);
                        txtEmail.Clear();
                        // Otherwise only breaches whose Title is missing from the previous list
                        // are shown. For example, previous {A, B} and new {A, B, C} display just
                        // C, and the headline count is 1.
                        var inneqBreaches = new List<Breach>();
                        foreach (var breach in breaches)
                        {
                            var b = previousBreaches.Find(br => br.Title == breach.Title);
                            if (b == null)
                            {
                                inneqBreaches.Add(breach);
                            }
                        }
                        foreach (var breach in inneqBreaches)
                        {
                            AddBreach(breach);
                        }
                        lPwnedTitleResult.Text = string.Format(Strings.YourEmailAccountHasBeenFoundIn0DataBreaches, inneqBreaches.Count);
                    }
                }
                else
                {
                    foreach (var breach in breaches)
                    {
                        AddBreach(breach);
                    }
                    tpPasswordResultImage.Visible = false;
                    lbPreviousResultsFound.Visible = false;
                    lDescription.Visible = true;
                    lDescription.Text =
                        String.Format(Strings.TheFollowingDataBreachesSeemToContainYourEmailAddressAndPossiblyAdditionalIdentifiableInformation01, Environment.NewLine,
                            Strings.WeHighlyRecommendUpdatingYourPasswordToKeepYourAccountProtected);
                    txtEmail.Clear();
                    lPwnedTitleResult.Text = string.Format(Strings.YourEmailAccountHasBeenFoundIn0DataBreaches, breaches.Count);
                }
            }
            else
            {
                AddDummyProfile();
                tpPasswordResultImage.Visible = true;
                lbPreviousResultsFound.Visible = false;
                lDescription.Visible = false;
                txtEmail.Clear();
                pbPwnedResult.Image = Resources.darkweb_email;
                lPwnedTitleResult.Text = String.Format(Strings.EmailBreachNotFound, Environment.NewLine);
            }
     
            // This runs after every email result. The next search for the same address will take
            // the comparison branch above.
            previousEmailEntered = currentEmailEntered;
            // The custom scrollbar stays hidden when there are no breaches, and is then resized
            // from the panel's current scroll position.
            sbPanel.Visible = breaches != null && breaches.Count > 0 ? true : false;
            UpdateScrollValue(false);

            // When a stored earlier result is being shown, currentBreaches is left untouched.
            if (!viewingPreviousResults)
            {
                currentBreaches = breaches;
            }
        }

        #endregion

        #region Form

        /// <summary>
        /// Each time visibility changes, it clears errors and turns off Main.TpPwnedText. If the
        /// animation worker is still running, the progress panel is shown again; otherwise the
        /// status panel is shown.
        /// </summary>
        private void OnVisibleChange(object sender, EventArgs e)
        {
            if (Main != null)
            {
                Main.TpPwnedText = false;
            }
            errorProvider.Clear();
            if (AnimationWorker.IsBusy)
            {
                PanelVisible = VisiblePanel.PanelProgress;
                pnlSearchProgress.BringToFront();
            }
            else
            {
                PanelVisible = VisiblePanel.PanelStatus;
                pnlSearchStatus.BringToFront();
            }
        }

        #endregion
        
        #region Buttons
     
        /// <summary>
        /// Returns to the status panel with an empty input, then calls UpdatePreviousBreachResults.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            txtEmail.Clear();
            PanelVisible = VisiblePanel.PanelStatus;
            pnlSearchStatus.BringToFront();
            Main.TpPwnedText = false;
            UpdatePreviousBreachResults();
        }

        /// <summary>
        /// Does the same as the back button and also clears any validation error.
        /// </summary>
        private void btnScanAgain_Click(object sender, EventArgs e)
        {
            txtEmail.Clear();
            errorProvider.Clear();
            PanelVisible = VisiblePanel.PanelStatus;
            pnlSearchStatus.BringToFront();
            Main.TpPwnedText = false;
            UpdatePreviousBreachResults();
        }

        #endregion

        /// <summary>
        /// ANIMATION
        /// </summary>
        private void AnimateProgressScreen()
        {
            // Invoke runs on the UI thread and waits until the block finishes, so the panel and
            // status text are in place before the steps below start.
            Invoke(new MethodInvoker(() =>
            {
                tpScanPanel3.Visible = true;
                tpScanPanel3.BringToFront();
                pbMatrix.Visible = true;
                lChangingStatus.Text = pwConfig.MainTitleStatus[2];
            }));

            // The seven circle-and-label pairs are revealed in a fixed order, each pair completing
            // before the next one starts.
            SetControlVisible(pbCircleGif1);
            SetControlVisiblePrintText(panel3Label1);

            SetControlVisible(pbCircleGif2);
            SetControlVisiblePrintText(panel3Label2);

            SetControlVisible(pbCircleGif3);
            SetControlVisiblePrintText(panel3Label3);

            SetControlVisible(pbCircleGif4);
            SetControlVisiblePrintText(panel3Label4);

            SetControlVisible(pbCircleGif5);
            SetControlVisiblePrintText(panel3Label5);

            SetControlVisible(pbCircleGif6);
            SetControlVisiblePrintText(panel3Label6);

            SetControlVisible(pbCircleGif7);
            SetControlVisiblePrintText(panel3Label7);

            SetControlVisiblePrintText(lBigestDarkWebBreaches);
            // Wait blocks this thread until SetBiggestBreaches has finished, and the method then
            // pauses for pastes milliseconds.
            Task.Factory.StartNew(() => SetBiggestBreaches()).Wait();

            Thread.Sleep(pastes);
        }

        /// <summary>
        /// Animate a stripPanel
        /// </summary>
        /// <param name="tpPanel"> Panel to animate. </param>
        /// <param name="label"> The label to be animated. </param>
        /// <param name="box"> The circularPictureBox to be animated. </param>
        /// <param name="progress"> The prog value. </param>
        private void AnimateStripPanel(Control tpPanel, Label label, PictureBox box, int progress)
        {
            // The panel, label and picture box are made visible and the progress is reported from
            // inside Invoke, on the UI thread. The calling thread then sleeps for pastes
            // milliseconds, which sets the pace of consecutive strip animations.
            Invoke(new MethodInvoker(() =>
            {
                tpPanel.Visible = true;
                FadeInBackground(tpPanel);
                label.Visible = true;
                box.Visible = true;
                AnimationWorker.ReportProgress(progress);
            }));
            Thread.Sleep(pastes);
        }
    }
}
