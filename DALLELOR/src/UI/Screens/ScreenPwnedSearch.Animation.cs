/*
 * Animates the pwned-search screen's scan panels and runs the dark-web search. Background workers
 * call helpers that apply each visual change on the UI thread through Invoke and sleep between
 * steps, so labels appear one at a time and text is typed out. Progress events turn multiples of
 * 20 into progress-bar images. The search worker stores JSON in _searchValues. The animation
 * worker's completion handler waits for that worker and for _task before it shows the profiles
 * panel. animation_worker_progress, _searchValues, _task and the previous/current breach results
 * are shared between handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Util;
using Setup;
using System.Text;
using Newtonsoft.Json;
using System.Reflection;
using System.Resources;
using DALLELOR.UI.ListView;
using System.Threading;
using System.Threading.Tasks;
using DALLELOR.Properties;

namespace DALLELOR.UI.Screens
{
	public partial class ScreenPwnedSearch : UserControl, ICentralized
	{
		/// <summary>
		/// Types out a control's existing text one character at a time, with each prefix set
		/// through Invoke and a 6 ms pause between steps. For example, "abc" shows "a", then "ab",
		/// then "abc". A 50-character label therefore takes at least 300 ms to appear.
		/// </summary>
		private void SetControlVisiblePrintText(Control control)
		{
			// The text is captured before the control is blanked below, because otherwise it would
			// be lost.
			char[] arrayControlText = control.Text.ToCharArray();
			StringBuilder texValue = new StringBuilder();
			this.Invoke((MethodInvoker)delegate
			{
				control.Text = string.Empty;
				control.Visible = true;
			});
			for(int a=0;a< arrayControlText.Length;a++)
			{
				texValue.Append(arrayControlText[a]);
				this.Invoke((MethodInvoker)delegate
				{
					// Invoke waits for the delegate to finish, so each update shows the prefix
					// built so far in the shared builder.
					control.Text = texValue.ToString();
					control.Refresh();
				});
				Application.DoEvents();
				Thread.Sleep(6);
			}
		}

		/// <summary>
		/// Places the loading gif over the control for 550 ms, then hides the gif and reveals the
		/// control. The sleep falls between the two Invokes, so it runs on the calling thread.
		/// </summary>
		private void SetControlVisibleGif(Control control)
		{
			this.Invoke((MethodInvoker)delegate
			{
				pbLoadingGif.Location = control.Location;
				pbLoadingGif.Visible = true;
				control.Refresh();
				Application.DoEvents();
			});

			Thread.Sleep(550);
			this.Invoke((MethodInvoker)delegate
			{
				pbLoadingGif.Visible = false;
				control.Visible = true;
			});
		}

		private void SetControlVisible(Control control)
		{
			this.Invoke((MethodInvoker)delegate
			{
				control.Visible = true;
				control.Refresh();
				Application.DoEvents();
			});
		}

		/// <summary>
		/// The 2100 ms wait happens on the calling thread, so the control stays visible that long
		/// after the call.
		/// </summary>
		private void HideVisibleControl(Control control)
		{
			Thread.Sleep(2100);
			this.Invoke((MethodInvoker)delegate
			{
				control.Visible = false;
				control.Refresh();
				Application.DoEvents();
			});
		}

		/// <summary>
		/// BeginInvoke queues the whole blink loop on the UI thread and returns at once, and the
		/// loop sleeps there. Each of the two passes waits 450 ms, shows the box for 450 ms and
		/// hides it, about 1800 ms in total. DoEvents lets each change paint, and the box is left
		/// visible at the end.
		/// </summary>
		private void AnimateYellowStrap(PictureBox box)
		{
			this.BeginInvoke((MethodInvoker)delegate
			{
				for (int i = 0; i < 2; i++)
				{
					Thread.Sleep(450);
					box.Visible = true;
					box.Refresh();
					Application.DoEvents();
					Thread.Sleep(450);
					box.Visible = false;
					box.Refresh();
					Application.DoEvents();

				}
				box.Visible = true;
			});
		}

		/// <summary>
		/// Clears and refills the biggest-breaches list on the UI thread through
		/// FillBiggestBreaches.
		/// </summary>
		private void SetBiggestBreaches()
		{
			this.Invoke((MethodInvoker)delegate
			{
				glBiggestBreches.Items.Clear();
				glBiggestBreches.Visible = true;
				FillBiggestBreaches();
				Application.DoEvents();
			});
		}

		private void FadeInBackground(Control control)
		{
		}

		#region Search Status 
		/// <summary>
		/// Resets only scan panel 3.
		/// </summary>
		private void ResetAnimation()
		{
			ResetAnimationScanPanel3();
		}

		/// <summary>
		/// Hides every blink point and label of scan panel 1 but keeps the panel itself visible, so
		/// an animation can reveal the items one by one.
		/// </summary>
		private void ResetAnimationScanPanel1()
		{
			pbBlinkPoint3.Visible = pbBlinkPoint4.Visible = pbBlinkPoint1.Visible = pbBlinkPoint2.Visible = false;
			panel1Label1.Visible = panel1Label2.Visible = panel1Label3.Visible = false;
			panel1Label1.Visible = panel1Label2.Visible = panel1Label3.Visible = false;
			col1Label1.Visible = col1Label2.Visible = col1Label3.Visible = col2Label1.Visible = col2Label2.Visible = col2Label3.Visible = col2Label3.Visible = col2Label4.Visible = col3Label1.Visible = col3Label2.Visible = col3Label3.Visible = col3Label3.Visible = col3Label4.Visible = col3Label5.Visible = col3Label6.Visible = col3Label7.Visible = col3Label8.Visible = col3Label9.Visible = col3Label10.Visible = false;
			tpScanPanel1.Visible = true;
		}

		/// <summary>
		/// Same for scan panel 2. It also rewinds the progress bar image to bar_0.
		/// </summary>
		private void ResetAnimationScanPanel2()
		{
			tpSsn.Visible = tpDob.Visible = tpEmail.Visible = tpPhone.Visible = tpDriver.Visible = tpMedical.Visible = tpCreditCard.Visible = tpSocial.Visible = false;
			lssn.Visible = ldob.Visible = lEmail.Visible = lPhone.Visible = lDrivers.Visible = lMedical.Visible = lCC.Visible = lSocial.Visible = false;
			yellowLine1.Visible = yellowLine2.Visible = yellowLine3.Visible = yellowLine4.Visible = yellowLine5.Visible = yellowLine6.Visible = yellowLine7.Visible = yellowLine8.Visible = false;
			lDataTitle.Visible = lProcentHacking.Visible = lHacking.Visible = l2Place.Visible = l3Place.Visible = l4Place.Visible = l5Place.Visible = l6Place.Visible = false;
			progressLine.Image = Resources.bar_0;
			tpScanPanel2.Visible = true;
		}
		/// <summary>
		/// Hides the circle gifs, labels, breach list and matrix image that
		/// _bgSearchAnimation_DoWork reveals in order.
		/// </summary>
		private void ResetAnimationScanPanel3()
		{
			pbCircleGif1.Visible = pbCircleGif2.Visible = pbCircleGif3.Visible = pbCircleGif4.Visible = pbCircleGif5.Visible = pbCircleGif6.Visible = pbCircleGif7.Visible = false;
			panel3Label1.Visible = panel3Label6.Visible = panel3Label2.Visible = panel3Label3.Visible = panel3Label4.Visible = panel3Label5.Visible = panel3Label6.Visible = panel3Label7.Visible = false;
			lBigestDarkWebBreaches.Visible = false;
			glBiggestBreches.Visible = false;
			pbMatrix.Visible = false;
			tpScanPanel3.Visible = true;
		}

		/// <summary>
		/// Marks the scan as in progress when Main is set, then runs AnimateProgressScreen on the
		/// worker thread.
		/// </summary>
		private void AnmationWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			if (Main != null)
			{
				Main.ScanState = ScanStates.InProgress;
			}
			AnimateProgressScreen();
		}
		/// <summary>
		/// Stores the last reported percentage and swaps the bar image. Only 0, 20, 40, 60, 80 and
		/// 100 change it. For example, 35 falls to the default case and leaves the 20 bar showing.
		/// </summary>
		private void AnmationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			animation_worker_progress = e.ProgressPercentage;
			this.Invoke((MethodInvoker)delegate
			{
				switch (e.ProgressPercentage)
				{
					case 0:
						progressLine.Image = Resources.bar_0;
						break;
					case 20:
						progressLine.Image = Resources.bar_20;
						break;
					case 40:
						progressLine.Image = Resources.bar_40;
						break;
					case 60:
						progressLine.Image = Resources.bar_60;
						break;
					case 80:
						progressLine.Image = Resources.bar_80;
						break;
					case 100:
						progressLine.Image = Resources.bar_100;
						break;
					default:
						break;
				}
			});
		}

		/// <summary>
		/// Resets the shared progress, then polls ClientWorker every 50 ms, calling DoEvents so the
		/// UI keeps painting. The result panel is switched in only after the client worker has
		/// finished.
		/// </summary>
		private void AnmationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			animation_worker_progress = 0;
			while (ClientWorker.IsBusy)
			{
				Thread.Sleep(50);
				Application.DoEvents();
			}
			if (Main != null)
			{
				Main.TpPwnedText = true;
				Main.ScanState = ScanStates.Done;
			}
			PanelVisible = VisiblePanel.PanelResult;
			pnlSearchResult.BringToFront();
		}
		#endregion



		public void UpdateGui()
		{
		}

		/// <summary>
		/// Maps the custom scroll bar's value to the result panel's offset. For example, a value of
		/// 120 scrolls the content up 120 pixels.
		/// </summary>
		private void sbPanel_Scroll(object sender, ScrollEventArgs e)
		{
			fpResult.AutoScrollPosition = new Point(0, sbPanel.Value);
			sbPanel.Invalidate();
			Application.DoEvents();
		}

		private void lCreditName_DoubleClick(object sender, EventArgs e)
		{
			Helper.GotoWeb("https://haveibeenpwned.com/");
		}

		/// <summary>
		/// The list's Tag holds its CategoryCombo, and a click copies the first selected item's
		/// text into that combo.
		/// </summary>
		private void emailPasswordGlacialList_Click(object sender, EventArgs e)
		{
			var lw = (GlacialList)sender;

			if (lw.SelectedItems.Count > 0)
			{
				((CategoryCombo)lw.Tag).Text = ((GLItem)lw.SelectedItems[0]).Text;
			}
		}

		private void emailPasswordGlacialList_HoverEvent(Object source, DALLELOR.UI.ListView.HoverEventArgs e)
		{
			if (e.ItemIndex == -1)
				return;

			string toolTip = string.Empty;

			if (e.ColumnIndex == 0)
			{
				toolTip = emailPasswordGlacialList.Items[e.ItemIndex].Text;
			}
		}

		/// <summary>
		/// Closes the combo's dropdown when the list loses focus.
		/// </summary>
		private void emailPasswordGlacialList_Leave(object sender, EventArgs e)
		{
			cbEmailPassword.CloseDropDown();
		}

		/// <summary>
		/// Redisplays the breaches saved when results were last left. It clears the result controls
		/// and _elementButtons first and sets viewingPreviousResults. Nothing happens while no
		/// results have been saved.
		/// </summary>
		private void ViewPreviousResults(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (previousBreaches != null)
			{
				fpResult.Controls.Clear();
				_elementButtons.Clear();

				viewingPreviousResults = true;

				DisplayEmailSearchResults(previousBreaches);
			}
		}

		private void UpdatePreviousBreachResults()
		{
			previousBreaches = currentBreaches;
		}

		/// <summary>
		/// Saves currentBreaches as previousBreaches, which ViewPreviousResults reads.
		/// </summary>
		private void OnLeaveResults(object sender, EventArgs e)
		{
			UpdatePreviousBreachResults();
		}

		private void btnLoginCredentialsVault_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Main.ShowScreen(ScreenControls.UserPass);
		}

		#region dark Web

		/// <summary>
		/// Resets the progress, then waits for _bgSearch to fill _searchValues.Json while still
		/// pumping messages. It then updates the profiles panel and waits for _task, refreshing
		/// every 10 ms, before it shows the profiles and marks the scan done.
		/// </summary>
		private void _bgSearchAnimation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			animation_worker_progress = 0;
			while (_bgSearch != null && _bgSearch.IsBusy)
			{
				Thread.Sleep(50);
				this.Invalidate();
				Application.DoEvents();
			}

			panelDarkWebProfiles1.UpdateControls(_searchValues);
			// _task is set by UpdateBackground, and a null task skips this wait.
			while(_task != null && (! _task.IsCompleted))
			{
				Thread.Sleep(10);
				this.Refresh();
			}

			PanelVisible = VisiblePanel.DarkWebProfiles;
			panelDarkWebProfiles1.BringToFront();
			if (Main != null)
			{
				Main.ScanState = ScanStates.Done;
			}
		}
		/// <summary>
		/// Uses the same percentage-to-image mapping as the scan animation worker.
		/// </summary>
		private void _bgSearchAnimation_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			animation_worker_progress = e.ProgressPercentage;
			this.Invoke((MethodInvoker)delegate
			{
				switch (e.ProgressPercentage)
				{
					case 0:
						progressLine.Image = Resources.bar_0;
						break;
					case 20:
						progressLine.Image = Resources.bar_20;
						break;
					case 40:
						progressLine.Image = Resources.bar_40;
						break;
					case 60:
						progressLine.Image = Resources.bar_60;
						break;
					case 80:
						progressLine.Image = Resources.bar_80;
						break;
					case 100:
						progressLine.Image = Resources.bar_100;
						break;
					default:
						break;
				}
			});
		}
		/// <summary>
		/// Shows panel 3 and the matrix image and sets the status from the third entry of
		/// pwConfig.MainTitleStatus. It then reveals each circle gif followed by its typed label,
		/// in order 1 to 7, and then the breach title.
		/// </summary>
		private void _bgSearchAnimation_DoWork(object sender, DoWorkEventArgs e)
		{
			this.Invoke((MethodInvoker)delegate
			{
				tpScanPanel3.Visible = true;
				tpScanPanel3.BringToFront();
				pbMatrix.Visible = true;
				lChangingStatus.Text = pwConfig.MainTitleStatus[2];
			});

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
			// The list is filled inside a single Invoke on the UI thread. Each non-null breach is
			// added and repainted, followed by a 250 ms sleep, so ten breaches take about 2.5 s.
			this.Invoke((MethodInvoker)delegate
			{
				glBiggestBreches.Items.Clear();
				glBiggestBreches.Visible = true;
				glBiggestBreches.Items.Clear();
				// ToList copies the collection, so the loop walks a snapshot.
				foreach (Breach breach in _sortedBreaches.ToList())
				{
					if (breach == null)
					{
						continue;
					}
					else
					{
						glBiggestBreches.BeginUpdate();
						AddItemBiggestBreches(breach, glBiggestBreches);
						glBiggestBreches.EndUpdate();
						glBiggestBreches.Invalidate();
						this.Refresh();

						Thread.Sleep(TimeSpan.FromMilliseconds(250));
					}
				}
			});
		}

		private void _bgSearch_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		/// <summary>
		/// Runs the profile-panel update on a thread-pool task and keeps it in _task for the
		/// completion handler to poll.
		/// </summary>
		private async void UpdateBackground()
		{
			_task = Task.Run(() =>
			{
				panelDarkWebProfiles1.UpdateControls(_searchValues);
			});

			await _task;
		}

		/// <summary>
		/// Runs on the search worker and expects a SearchValues argument; a null sender or argument
		/// leaves _searchValues unchanged. It builds a client from the email and phone and stores
		/// the returned JSON. If either call throws, the message is logged and Json is not set.
		/// </summary>
		private void _bgSearch_DoWork(object sender, DoWorkEventArgs e)
		{
			if (sender == null || e.Argument == null)
			{
				return;
			}

			_searchValues = (SearchValues)e.Argument;
			try
			{
				_client = new DarkWebVerifyWebPro(_searchValues.Email, _searchValues.Phone);
			}
			catch (Exception ex)
			{
				Logger.Write("DarkWeb Search: " + ex.Message);
				return;
			}


			string json;
			try
			{
				json = _client.RetrieveValues();
			}
			catch (Exception ex)
			{
				Logger.Write("DarkWeb RetrieveValues: " + ex.Message);
				return;
			}
			_searchValues.Json = json;
			Logger.Write("DarkWeb search: " + _searchValues.Email);
			// A null result is logged as length 0.
			Logger.Write("DarkWeb json length: " + (json == null ? 0 : json.Length));
		}

		/// <summary>
		/// Returns to the status panel so another scan can start.
		/// </summary>
		private void PanelDarkWebProfiles1_ScanAgainClicked(object sender, EventArgs e)
		{
			PanelVisible = VisiblePanel.PanelStatus;
			pnlSearchStatus.BringToFront();
		}

		private void PanelDarkWebProfiles1_ProfileClicked(Image image, DarkWebProfile profile, SearchValues searchValues)
		{
			// Where WPF is missing (Mono) the detail view was not made: the profiles stay.
			if (panelDarkWebProfileSingleView == null)
			{
				Logger.Write("ScreenPwnedSearch: no dark-web detail view for " + profile.Source.Name);
				return;
			}

			// Loads the clicked profile, its image and the search values into the detail view. The
			// back handler returns to the profiles list.
			panelDarkWebProfileSingleView.UpdateValues(image, profile, searchValues);
			PanelVisible = VisiblePanel.DarkWebProfileSingle;
			panelDarkWebProfileSingleView.BringToFront();
		}

		private void PanelDarkWebProfileSingleView_BackClicked(object sender, EventArgs e)
		{
			PanelVisible = VisiblePanel.DarkWebProfiles;
			panelDarkWebProfiles1.BringToFront();
		}	
		#endregion

		/// <summary>
		/// Designer components are disposed only when disposing is true, and base disposal runs in
		/// both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


	}
}
