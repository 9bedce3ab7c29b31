using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALLELOR.UI;
using DALLELOR.UI.Calendar;
using DALLELOR.UI.ListView;
using DALLELOR.UI.Navigation;
using DALLELOR.UI.Popups;
using DALLELOR.UI.Screens;
using Xunit;
using MonthCalendar = DALLELOR.UI.Calendar.MonthCalendar;

namespace DALLELOR.Tests
{
    /// <summary>Drives the protected and private input handlers of controls as a user's input would.</summary>
    internal static class Input
    {
        public static void Call(object target, Type type, string method, params object[] args)
        {
            type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void Click(Control control)
        {
            Call(control, typeof(Control), "OnClick", EventArgs.Empty);
        }

        public static void Press(Control control, int x, int y)
        {
            Call(control, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        public static T Field<T>(object target, string name)
        {
            var type = target.GetType();
            while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }

    [Collection("WinForms")]
    public class GlacialListTests
    {
        private readonly List<ChangedEventArgs> _changes = new List<ChangedEventArgs>();

        /// <summary>A list as the screens build it: a check box column, a text column, 20 px rows under a 20 px header.</summary>
        private GlacialList NewList(params string[] rows)
        {
            var list = new GlacialList { Size = new Size(300, 200), HeaderHeight = 20, ItemHeight = 20, SortType = SortTypes.InsertionSort };
            list.CheckBoxChecked = new Bitmap(16, 16);
            list.CheckBoxUnchecked = new Bitmap(16, 16);
            list.Columns.AddRange(new[]
            {
                new GLColumn { Width = 100, CheckBoxes = true, CheckBoxInHeader = true, Enabled = true },
                new GLColumn { Width = 100 }
            });
            foreach (var row in rows)
            {
                var item = new GLItem(list);
                item.SubItems.AddRange(new[] { new GLSubItem { Text = row }, new GLSubItem { Text = row.Length.ToString() } });
                list.Items.Add(item);
            }
            list.ItemChangedEvent += (s, e) => _changes.Add(e);
            return list;
        }

        [Fact]
        public void AddedRowsShowAndReportTheirChange()
        {
            var list = NewList();
            var item = new GLItem();
            item.SubItems.Add(new GLSubItem { Text = "English" });
            list.Items.Add(item);

            Assert.Equal(1, list.Count);
            Assert.Same(item, list.Items[0]);
            Assert.Equal("English", list.Items[0].Text);
            Assert.Equal(ChangedTypes.ItemCollectionChanged, Assert.Single(_changes).ChangedType);

            list.Items.Clear();
            Assert.Equal(0, list.Count);
            Assert.Equal(2, _changes.Count);
        }

        [Fact]
        public void ClickOnARowBoxChecksItAndReportsTheSubItem()
        {
            var list = NewList("a.txt", "b.txt");
            Input.Press(list, 5, 30);

            var change = Assert.Single(_changes);
            Assert.Equal(ChangedTypes.SubItemChanged, change.ChangedType);
            Assert.Same(list.Items[0], change.Item);
            Assert.True(change.SubItem.Checked);
            Assert.Equal(1, list.CheckedItemsCount());
            // A box click neither selects the row nor enters the selecting state.
            Assert.Empty(list.SelectedItems);
            Assert.Equal(ListStates.stateNone, list.ListStates);

            // Setting the same value from code raises nothing; a real change does.
            list.Items[0].SubItems[0].Checked = true;
            Assert.Single(_changes);
            list.Items[0].SubItems[0].Checked = false;
            Assert.Equal(2, _changes.Count);
        }

        [Fact]
        public void ClickOnARowSelectsItOnce()
        {
            var list = NewList("a.txt", "b.txt");
            var selected = new List<int>();
            list.SelectedIndexChanged += (s, e) => selected.Add(e.ItemIndex);

            Input.Press(list, 150, 50);
            Input.Press(list, 150, 50);

            Assert.Equal(new[] { 1 }, selected);
            Assert.Same(list.Items[1], list.SelectedItems[0]);
            Assert.Equal(1, (int)list.SelectedIndicies[0]);
            Assert.Equal("b.txt", list.FocusedItem.Text);
            Assert.True(list.Items[1].Selected);
            Assert.False(list.Items[0].Selected);
            Assert.Equal(ListStates.stateSelecting, list.ListStates);

            // While a guide points at the list, presses are left alone.
            list.MouseEventHandled = true;
            Input.Press(list, 150, 30);
            Assert.True(list.Items[1].Selected);
        }

        [Fact]
        public void HeaderBoxIsToggledBeforeTheColumnClick()
        {
            var list = NewList("a.txt");
            var seen = new List<bool>();
            var left = 0;
            list.ColumnClickedEvent += (s, e) => seen.Add(list.Columns[e.ColumnIndex].Checked);
            list.LeftCheckBoxHeaderClicked += (s, e) => left++;

            Input.Press(list, 50, 10);
            Assert.Equal(new[] { true }, seen);
            Assert.Equal(1, left);

            // A disabled header box reports the click but keeps its state.
            list.Columns[0].Enabled = false;
            Input.Press(list, 50, 10);
            Assert.Equal(new[] { true, true }, seen);
        }

        [Fact]
        public void RightPlacedHeaderBoxRaisesItsOwnEvent()
        {
            var list = NewList("a.txt");
            list.Columns[1].CheckBoxInHeader = true;
            list.Columns[1].CheckBoxRightPlacement = true;
            int left = 0, right = 0;
            list.LeftCheckBoxHeaderClicked += (s, e) => left++;
            list.RightCheckBoxHeaderClicked += (s, e) => right++;

            Input.Press(list, 150, 10);

            Assert.Equal(0, left);
            Assert.Equal(1, right);
            Assert.False(list.Columns[1].Checked);
        }

        [Fact]
        public void HeaderClickSortsTheRowsAndKeepsTheSelection()
        {
            var list = NewList("ccc", "a", "bb", "dddddddddddd");
            Input.Press(list, 150, 30);

            // Column 1 holds the lengths 3, 1, 2 and 12, compared as text first.
            Input.Press(list, 150, 10);
            Assert.Equal(new[] { "a", "dddddddddddd", "bb", "ccc" }, Texts(list));
            Assert.Equal("ccc", list.FocusedItem.Text);

            Input.Press(list, 150, 10);
            Assert.Equal(new[] { "ccc", "bb", "dddddddddddd", "a" }, Texts(list));

            // Numeric columns compare numbers: 12 comes after 3.
            list.Columns[1].NumericSort = true;
            Input.Press(list, 150, 10);
            Assert.Equal(new[] { "a", "bb", "ccc", "dddddddddddd" }, Texts(list));
        }

        [Fact]
        public void PenCellIsAButtonInTheLastColumn()
        {
            var list = NewList("a.txt");
            list.CheckBoxUncheckedPen = new Bitmap(10, 10);
            list.CheckBoxPenOffsetHorizontal = -10;

            // The pen sits 10 px in from the right edge of column 1 (x 180 to 190).
            Input.Press(list, 185, 30);

            var change = Assert.Single(_changes);
            Assert.Same(list.Items[0].SubItems[1], change.SubItem);
            Assert.True(change.SubItem.Checked);
        }

        [Fact]
        public void ScrollBarShowsOnceRowsOverflow()
        {
            var list = NewList();
            var changes = 0;
            list.VerticalScrollVisibilityChanged += (s, e) => changes++;
            for (var i = 0; i < 9; i++)
                list.Items.Add(new GLItem { Text = i.ToString() });
            Assert.False(list.VerticallScrollVisible);

            list.Items.Add(new GLItem { Text = "9" });
            Assert.True(list.VerticallScrollVisible);
            Assert.Equal(1, changes);

            list.ScrollToBottomAndSelectItem();
            Assert.Equal("9", list.FocusedItem.Text);
            // The last row is now drawn at the bottom: a press there hits it.
            Input.Press(list, 150, 195);
            Assert.Equal("9", list.FocusedItem.Text);
        }

        [Fact]
        public void HoverEventsReportTheCell()
        {
            var list = NewList("a.txt");
            var cells = new List<string>();
            list.MouseOverCell += (s, e) => cells.Add(e.ItemIndex + ":" + e.ColumnIndex);
            Input.Call(list, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 150, 30, 0));
            Input.Call(list, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 160, 30, 0));
            Input.Call(list, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 150, 150, 0));
            Assert.Equal(new[] { "0:1", "-1:1" }, cells);
        }

        private static string[] Texts(GlacialList list)
        {
            var texts = new string[list.Count];
            for (var i = 0; i < list.Count; i++)
                texts[i] = list.Items[i].Text;
            return texts;
        }
    }

    [Collection("WinForms")]
    public class CalendarTests
    {
        private static MonthCalendar NewCalendar()
        {
            var calendar = new MonthCalendar { Size = new Size(220, 153), FirstDayOfWeek = 2, MinDate = new DateTime(2026, 3, 10), MaxDate = new DateTime(2036, 3, 10) };
            calendar.SelectDate(new DateTime(2026, 3, 18));
            return calendar;
        }

        /// <summary>The centre of the cell of a day in March 2026, whose grid starts on Monday 23 February.</summary>
        private static Point Cell(MonthCalendar calendar, int dayOfMarch)
        {
            var index = (new DateTime(2026, 3, dayOfMarch) - new DateTime(2026, 2, 23)).Days;
            var header = calendar.Header.Font.Height + 6;
            var weekdays = calendar.Weekdays.Font.Height + 4;
            var footer = calendar.Footer.Font.Height + 4;
            int w = 220 / 7, h = (153 - header - weekdays - footer) / 6;
            return new Point(index % 7 * w + w / 2, header + weekdays + index / 7 * h + h / 2);
        }

        [Fact]
        public void DayClickSetsTheDateOfTheOpeningPicker()
        {
            var calendar = NewCalendar();
            var picker = new TransparentDateTime { Calendar = calendar, Date = new DateTime(2026, 3, 12) };
            var changes = 0;
            picker.TimeChanged += (s, e) => changes++;
            // As ScreenSettings.OnDayClicked does.
            calendar.DayClick += (s, e) => ((TransparentDateTime)((MonthCalendar)s).Tag).Date = DateTime.Parse(e.Date);

            Input.Call(picker, typeof(TransparentDateTime), "OnDropdownClick", picker, EventArgs.Empty);
            Assert.Same(picker, calendar.Tag);
            Assert.Equal(3, calendar.ActiveMonth.Month);

            var cell = Cell(calendar, 20);
            Input.Press(calendar, cell.X, cell.Y);

            Assert.Equal(new DateTime(2026, 3, 20), picker.Date);
            Assert.Equal(1, changes);
            Assert.False(calendar.Visible);
        }

        [Fact]
        public void DaysOutsideTheRangeCannotBeClicked()
        {
            var calendar = NewCalendar();
            var clicks = new List<string>();
            calendar.DayClick += (s, e) => clicks.Add(e.Date);

            var before = Cell(calendar, 9);
            Input.Press(calendar, before.X, before.Y);
            Assert.Empty(clicks);

            var first = Cell(calendar, 10);
            Input.Press(calendar, first.X, first.Y);
            Assert.Equal(new DateTime(2026, 3, 10), DateTime.Parse(Assert.Single(clicks)));
        }

        [Fact]
        public void HeaderArrowsStepTheMonth()
        {
            var calendar = NewCalendar();
            Input.Press(calendar, 2, 2);
            Input.Press(calendar, 2, 2);
            Input.Press(calendar, 2, 2);
            Assert.Equal(new[] { 12, 2025 }, new[] { calendar.ActiveMonth.Month, calendar.ActiveMonth.Year });
            Input.Press(calendar, 218, 2);
            Assert.Equal(new[] { 1, 2026 }, new[] { calendar.ActiveMonth.Month, calendar.ActiveMonth.Year });
        }
    }

    [Collection("WinForms")]
    public class CheckBoxTests
    {
        private static void Release(CustomCheckBox box)
        {
            var glyph = Input.Field<PictureBox>(box, "imgGlyph");
            Input.Call(glyph, typeof(Control), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        [Fact]
        public void ClickTogglesAndReportsEachChangeOnce()
        {
            var on = new Bitmap(4, 4);
            var off = new Bitmap(4, 4);
            var offDisabled = new Bitmap(4, 4);
            var box = new CustomCheckBox { ImageNormalChecked = on, ImageNormalUnhecked = off, ImageDisabledUnchecked = offDisabled, Text = "Cookies" };
            var changes = 0;
            box.CheckedChanged += (s, e) => changes++;

            Release(box);
            Assert.True(box.Checked);
            Assert.Same(on, Input.Field<PictureBox>(box, "imgGlyph").Image);
            box.Checked = true;
            Assert.Equal(1, changes);

            Release(box);
            Assert.False(box.Checked);
            Assert.Equal(2, changes);

            box.SetEnabled(false);
            Assert.False(box.Enabled);
            Assert.Same(offDisabled, Input.Field<PictureBox>(box, "imgGlyph").Image);
        }

        [Fact]
        public void SettingsBoxesShowNoAsterisk()
        {
            Assert.False(Input.Field<LabelDisabledWithAsteriks>(new CustomCheckBox(), "lText").Asteriks);
            Assert.True(Input.Field<LabelDisabledWithAsteriks>(new CustomCheckBoxWithRedAsteriks(), "lText").Asteriks);
        }

        [Fact]
        public void RadioGroupKeepsOneBoxChecked()
        {
            var boxes = new[] { new CustomCheckBox(), new CustomCheckBox(), new CustomCheckBox() };
            new RadioGroup().AddRange(boxes);

            boxes[0].Checked = true;
            boxes[2].Checked = true;
            Assert.Equal(new[] { false, false, true }, Array.ConvertAll(boxes, b => b.Checked));

            // All may be cleared, as the scheduler does.
            boxes[2].Checked = false;
            Assert.DoesNotContain(true, Array.ConvertAll(boxes, b => b.Checked));
        }
    }

    [Collection("WinForms")]
    public class BarTests
    {
        [Fact]
        public void ScrollBarMovesByItsStepsAndClampsItsValue()
        {
            var bar = new ManagedVScrollBar { Size = new Size(16, 170), UpArrowImage = new Bitmap(16, 16), DownArrowImage = new Bitmap(16, 16), Maximum = 1000, LargeChange = 300, SmallChange = 15 };
            var scrolls = new List<int>();
            bar.Scroll += (s, e) => scrolls.Add(e.NewValue);

            bar.Value = 5000;
            Assert.Equal(700, bar.Value);
            Assert.Empty(scrolls);

            Input.Press(bar, 8, 4);
            Input.Press(bar, 8, 165);
            Assert.Equal(new[] { 685, 700 }, scrolls);

            // A press in the channel above the thumb pages up.
            Input.Press(bar, 8, 20);
            Assert.Equal(400, bar.Value);
        }

        [Fact]
        public void ProgressBarFillsItsShareAndCopesWithAnEmptyRange()
        {
            var bar = new ProgressBarEx { Size = new Size(480, 3), Maximum = 4, Value = 1 };
            Assert.Equal(120, bar.FilledWidth);
            bar.Value = 9;
            Assert.Equal(480, bar.FilledWidth);
            bar.Maximum = 0;
            Assert.Equal(0, bar.FilledWidth);
        }

        [Fact]
        public void LevelIndicatorPicksTheImageByIssueCount()
        {
            var images = new List<Image> { new Bitmap(1, 1), new Bitmap(1, 1), new Bitmap(1, 1) };
            var level = new LevelIndicator { Images = images, ErrorRange = 4 };
            level.IssueCount = 5;
            Assert.Same(images[1], level.Image);
            level.IssueCount = 100;
            Assert.Same(images[2], level.Image);
        }
    }

    [Collection("WinForms")]
    public class DialogTests
    {
        /// <summary>A MessageDialog that clicks one of its buttons once it is shown.</summary>
        private class ClickingDialog : MessageDialog
        {
            private readonly bool _no;

            public ClickingDialog(bool yesNo, bool no, int seconds) : base(null, "text", "caption", yesNo, seconds)
            {
                _no = no;
            }

            public bool ClickOnShown { get; set; } = true;

            protected override void OnShown(EventArgs e)
            {
                base.OnShown(e);
                if (ClickOnShown)
                    BeginInvoke((Action)(() => InvokeOnClick(_no ? btnNo : btnOk, EventArgs.Empty)));
            }
        }

        [Theory]
        [InlineData(true, false, DialogResult.Yes)]
        [InlineData(true, true, DialogResult.No)]
        [InlineData(false, false, DialogResult.OK)]
        public void DialogReturnsTheButtonClicked(bool yesNo, bool no, DialogResult result)
        {
            using (var dialog = new ClickingDialog(yesNo, no, 0))
                Assert.Equal(result, dialog.ShowDialog());
        }

        [Fact]
        public void DialogClosesItselfAfterTheSecondsGiven()
        {
            var started = DateTime.Now;
            using (var dialog = new ClickingDialog(true, false, 1) { ClickOnShown = false })
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            Assert.InRange((DateTime.Now - started).TotalSeconds, 1, 30);
        }

        [Fact]
        public void LinkRaisesLinkClicked()
        {
            var dialog = new MessageDialogClickAble(null, "text", "title", "Details", 15, new List<string>());
            var clicks = 0;
            dialog.LinkClicked += () => clicks++;
            var link = Assert.Single(dialog.Controls.OfType<LinkLabel>());
            Input.Call(link, typeof(LinkLabel), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            Assert.Equal(1, clicks);
        }
    }

    [Collection("WinForms")]
    public class SmallControlTests
    {
        [Fact]
        public void EllipsisShortensOnlyWhatDoesNotFit()
        {
            var label = new Label { Width = 80, Font = new Font("Trebuchet MS", 9.75F) };
            Assert.Equal("Short", Ellipsis.Compact("Short", label, EllipsisFormat.End));

            var text = "A folder name far too long to fit in eighty pixels";
            var compact = Ellipsis.Compact(text, label, EllipsisFormat.End);
            Assert.EndsWith("...", compact);
            Assert.StartsWith(compact.Substring(0, compact.Length - 3), text);
            Assert.True(TextRenderer.MeasureText(compact, label.Font).Width <= 80);
        }

        [Fact]
        public void HtmlLabelDrawsTheRegisterPageText()
        {
            var label = new HtmlLabel { Font = new Font("Trebuchet MS", 12.75F, FontStyle.Bold), ForeColor = Color.White, AutoSize = true };
            label.Text = "<font face=\"Trebuchet MS, sans-serif\" color = \"#ffffff\" size=\"3\" style=\"font-size: 13pt\"><b>Thank you for trying <font color=\"#ffff00\">DALLELOR</font></b></font>";

            var runs = label.Parse();
            Assert.Equal(new[] { "Thank you for trying ", "DALLELOR" }, runs.ConvertAll(r => r.Text));
            Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), runs[1].Color.ToArgb());
            Assert.True(runs[1].Font.Bold);
            Assert.Equal(13f, runs[0].Font.SizeInPoints);
            // With AutoSize the label is as wide as its text, which the page centres by.
            Assert.Equal(label.GetPreferredSize(Size.Empty).Width, label.Width);
            Assert.True(label.Width > 100);
        }

        [Fact]
        public void HoleLetsTheScanButtonThrough()
        {
            using (var form = new Form { FormBorderStyle = FormBorderStyle.None, ClientSize = new Size(400, 300) })
            {
                HoleExtensions.MakeHole(form, new Rectangle(100, 100, 50, 20));
                Assert.False(form.Region.IsVisible(120, 110));
                Assert.True(form.Region.IsVisible(10, 10));
            }
        }

        [Fact]
        public void PasswordBoxShowsMasksAndKeepsWhatIsTyped()
        {
            using (var box = new TransparentTextBox { ShowAsterisks = true })
            {
                foreach (var c in "pw1")
                    box.Text += c;
                Assert.Equal("pw1", box.TextString);
                Assert.Equal("\u25CF\u25CF\u25CF", box.Text);

                // Typing and pasting at the caret, then deleting there, as the keyboard does.
                box.Select(1, 0);
                box.SelectedText = "X";
                box.Select(box.TextLength, 0);
                box.SelectedText = "ab";
                box.Select(2, 1);
                box.SelectedText = "";
                Assert.Equal("pX1ab", box.TextString);
                Assert.Equal(5, box.TextLength);
            }
        }

        [Fact]
        public void ResultElementReportsClicksOnItsParts()
        {
            var element = new ResultElement { Title = "Breach", InfoText = "Info" };
            var clicks = 0;
            element.ItemClicked += (s, e) => clicks++;
            foreach (Control part in element.Controls)
                Input.Call(part, typeof(Control), "OnClick", EventArgs.Empty);
            Assert.Equal(2, clicks);
        }
    }
}
