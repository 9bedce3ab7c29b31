/*
 * Shows a popup form that adds a new password record, or edits an existing one, in the owning
 * window's password manager. The constructor translates the labels and applies the skin. Each time
 * the form becomes visible, OnVisibleChanged rebuilds the category drop-down from the manager.
 * TextChanged and Validating events on the text boxes run ValidateInput, which enables OK only
 * when the user name is non-empty and both password boxes are non-empty and equal. btnOk_Click
 * then updates the record (moving it if its category changed) or adds a new one, clears every
 * field and closes with DialogResult.OK. EditEntry must run before the form is shown to switch
 * from add mode to edit mode.
 */
namespace DALLELOR.UI.Popups
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Perpetuum.Manager;
    using UI.ListView;
    using UI.Screens;
    using Util;

    public partial class AddEntryVault : Form
    {
        /// <summary>
        /// Set by EditEntry and cleared after a save or a cancel; decides between UpdateRecord and
        /// AddRecord, and whether OK starts enabled when the form is shown.
        /// </summary>
        private bool _isEditMode;
        /// <summary>
        /// Set to true after a category is created through btnAdd_Click; btnOk_Click clears it when
        /// nothing is selected in the category list.
        /// </summary>
        private bool _fromAddCategoryDialog;

        /// <summary>
        /// Controls exist only after InitializeComponent, so the translated texts and the skin must
        /// be applied after it.
        /// </summary>
        public AddEntryVault(MainWindow owner)
        {
            this.InitializeComponent();

            this.Main = owner;
            this.btnOk.Text = Translation.Strings.Warning_OKButton;
            this.btnCancel.Text = Translation.Strings.Btn_Cancel;
            this.lCategory.Text = Translation.Strings.TxtCategory;
            this.lTitle.Text = Translation.Strings.TxtTitleColon;
            this.lUrl.Text = Translation.Strings.TxtUrlColon;
            this.lUserName.Text = Translation.Strings.TxtUserNameColon;
            this.lPassword.Text = Translation.Strings.TxtPasswordColon;
            this.lRepeat.Text = Translation.Strings.TxtRepeatPassword;
            this.lQuality.Text = Translation.Strings.Quality;
            this.lbHeadLine.Text = Translation.Strings.TitleAddEntry;

            this.txtTitle.Text = this.txtUrl.Text = this.txtUserName.Text = this.txtPassword.Text = this.txtRepeatPassword.Text = string.Empty;

            // Only the cultures "de", "es" and "fr" switch the Repeat label from the designer's
            // 9.75 pt to 8.75 pt; every other culture keeps the designer font.
            var appCulture = Setup.Helper.MyCultureInfo();

            switch (appCulture)
            {
                case "de":
                    this.lRepeat.Font = new Font("Trebuchet MS", 8.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                    break;

                case "es":
                    this.lRepeat.Font = new Font("Trebuchet MS", 8.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                    break;

                case "fr":
                    this.lRepeat.Font = new Font("Trebuchet MS", 8.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
                    break;
            }

            // apply Skin...
            this.SetSkin();
        }

        /// <summary>
        /// Owning window that supplies PasswordManager; SetCategorys and btnOk_Click return early
        /// when it is null.
        /// </summary>
        private MainWindow Main { get; set; }

        /// <summary>
        /// Category the record is saved into; set by EditEntry or SetCategory, and replaced in
        /// btnOk_Click by the list selection when one exists.
        /// </summary>
        private Category SelectedCategory { get; set; }

        /// <summary>
        /// Category the record had when EditEntry loaded it; btnOk_Click compares its Id with
        /// SelectedCategory to decide whether to call MoveRecord.
        /// </summary>
        private Category EditCategory { get; set; }

        private int EditRecordId { get; set; }

        /// <summary>
        /// Overrides the designer's fixed colours with the current Skin values, so the look follows
        /// the skin rather than the designer file.
        /// </summary>
        private void SetSkin()
        {
            this.lbHeadLine.ForeColor = Skin.GlobalTextColor;
            this.lQuality.ForeColor = this.lCategory.ForeColor = this.lTitle.ForeColor = this.lUrl.ForeColor = this.lUserName.ForeColor = this.lPassword.ForeColor = this.lRepeat.ForeColor = Skin.TextBox.LightTextColor;
            this.txtTitle.ForeColor = this.txtUrl.ForeColor = this.txtUserName.ForeColor = this.txtPassword.ForeColor = this.txtRepeatPassword.ForeColor = Skin.GlobalTextColor;
            this.txtTitle.AutoSize = this.txtUrl.AutoSize = this.txtUserName.AutoSize = this.txtPassword.AutoSize = this.txtRepeatPassword.AutoSize = false;

            // Skin list
            this.dropDownList.ForeColor = Skin.List.LighterItemColor;
            this.dropDownList.BackColor = Color.Transparent;
            this.dropDownList.SuperFlatClickedColor = Skin.List.HeaderClickedColor;
            this.dropDownList.SuperFlatHeaderColor = Skin.List.LighterHeaderColor;
            this.dropDownList.GridColor = Skin.List.LighterGridColor;
            this.dropDownList.BorderColor = Skin.List.LighterBorderColor;
            this.dropDownList.SelectionColor = Skin.List.SelectionColor;
            this.dropDownList.SelectedTextColor = Skin.List.BlackTextColor;
            this.dropDownList.GridColorHorizontal = Skin.List.ColorGridColorHorizontal;
            this.dropDownList.HotTrackingColor = Skin.List.HotTrackingColor;

            this.cbCategory.BackColor = Skin.TextBox.BackColorCategory;
            this.cbCategory.ForeColor = Skin.TextBox.TextColor;
            this.cbCategory.GuideEventHandled = false;

            this.txtTitle.BackColor = this.txtUrl.BackColor = this.txtPassword.BackColor = this.txtUserName.BackColor = this.txtRepeatPassword.BackColor = Skin.TextBox.PopupBackColor;
            this.btnOk.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;

            this.btnClose.BackColor = Skin.BtnCloseColor;
            this.btnClose.FlatAppearance.MouseOverBackColor = Skin.FlatAppearanceMouseOverBackColor;
        }

        /// <summary>
        /// Rebuilds the drop-down from PasswordManager.Categories each time it runs, and leaves the
        /// list as it is when there is no owner or the manager is closed.
        /// </summary>
        private void SetCategorys()
        {
            if (this.Main == null)
            {
                return;
            }

            if (!this.Main.PasswordManager.IsOpen)
            {
                return;
            }

            this.dropDownList.Items.Clear();

            foreach (Category cat in this.Main.PasswordManager.Categories)
            {
                this.AddItemToList(this.dropDownList, cat);
            }

            // If the rebuilt list has no selection, the combo text falls back to the remembered
            // SelectedCategory so the earlier choice stays visible.
            if (this.cbCategory.List.SelectedItems.Count == 0)
            {
                if (this.SelectedCategory != null)
                {
                    this.cbCategory.Text = this.SelectedCategory.Name;
                }
            }
        }

        /// <summary>
        /// Each list item carries one sub-item whose Text is the category name and whose Tag is the
        /// Category itself; btnOk_Click reads SubItems[0].Tag back to get the category.
        /// </summary>
        private void AddItemToList(GlacialList glList, Category category)
        {
            var glItem = new GLItem();
            var glSubItem = new GLSubItem() { Text = category.Name, Tag = category };
            glItem.ForeColor = Skin.List.ItemColor;

            glItem.SubItems.Add(glSubItem);
            glList.Items.Add(glItem);
        }

        /// <summary>
        /// Both password boxes switch together, driven by the state of the first box; the char '\0'
        /// shows plain text and the configured PasswordChar masks it.
        /// </summary>
        private void toggleHide_Click(object sender, EventArgs e)
        {
            if (this.txtPassword.PasswordChar == Properties.Settings.Default.PasswordChar)
            {
                this.txtPassword.PasswordChar = '\0';
                this.txtRepeatPassword.PasswordChar = '\0';
            }
            else
            {
                this.txtPassword.PasswordChar = Properties.Settings.Default.PasswordChar;
                this.txtRepeatPassword.PasswordChar = Properties.Settings.Default.PasswordChar;
            }
        }

        private void txtRepeatPassword_TextChanged(object sender, EventArgs e)
        {
            this.OnTextChanged(sender, e);
        }

        /// <summary>
        /// After the shared trim and validation, the estimate is capped at 64 bits and mapped to
        /// four bar images: up to 16 gives bar1, 17 to 32 bar2, 33 to 48 bar3, above 48 bar4. For
        /// example, an estimate of 40 shows bar3, and 100 is capped to 64 and shows bar4.
        /// </summary>
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            this.OnTextChanged(sender, e);

            var estimeNumBit = QualityEstimation.EstimatePasswordBits(this.txtPassword.Text.ToCharArray());

            if (estimeNumBit > 64)
            {
                estimeNumBit = 64;
            }

            if (estimeNumBit <= 16)
            {
                this.qualityBar.BackgroundImage = Properties.Resources.quality_bar1;
            }
            else if (estimeNumBit <= 32)
            {
                this.qualityBar.BackgroundImage = Properties.Resources.quality_bar2;
            }
            else if (estimeNumBit <= 48)
            {
                this.qualityBar.BackgroundImage = Properties.Resources.quality_bar3;
            }
            else if (estimeNumBit > 48)
            {
                this.qualityBar.BackgroundImage = Properties.Resources.quality_bar4;
            }
        }

        /// <summary>
        /// Return triggers OK only while OK is enabled; Escape closes the form with
        /// DialogResult.Cancel.
        /// </summary>
        private void OnKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Return && this.btnOk.Enabled)
            {
                this.btnOk_Click(null, null);
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Returns true only if both password boxes are non-empty, their texts are equal and the
        /// user name is non-empty. When the sender is txtTitle or txtUrl, skipValidation only
        /// suppresses the error icons; the result is still computed. A null sender, as in the
        /// keyboard paths, shows the icons. Example: password "abc" and repeat "abd" put an error
        /// on the repeat box and return false.
        /// </summary>
        private bool ValidateInput(object sender)
        {
            bool skipValidation = false;

            var textBox = sender as TextBoxEx;
            if (textBox != null)
            {
                if (textBox.Name == "txtTitle" || textBox.Name == "txtUrl")
                {
                    skipValidation = true;
                }
            }

            bool firstPassOk = this.txtPassword.TextLength != 0;
            bool sencondPassOk = this.txtRepeatPassword.TextLength > 0;
            bool passwFieldsMatch = this.txtPassword.Text == this.txtRepeatPassword.Text;

            // When the user name box is the sender, it is checked first, so its own error appears
            // even while the passwords still disagree.
            if (textBox != null)
            {
                if (textBox.Name == "txtUserName")
                {
                    if (!this.ValidateUserName(skipValidation))
                    {
                        return false;
                    }
                }
            }

            if (!firstPassOk || !sencondPassOk || !passwFieldsMatch)
            {
                if (skipValidation == false)
                {
                    this.errorProvider.SetIconAlignment(this.txtRepeatPassword, ErrorIconAlignment.MiddleRight);
                    this.errorProvider.SetIconPadding(this.txtRepeatPassword, -38);
                    this.errorProvider.SetError(this.txtRepeatPassword, Translation.Strings.MsgPasswordNotMatch);
                }

                return false;
            }
            else
            {
                // Clear removes every error on the form, including an earlier user-name error,
                // before ValidateUserName may set its own again.
                this.errorProvider.Clear();

                if (!this.ValidateUserName(skipValidation))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The negative padding of -18 moves the error icon 18 pixels left of its default place
        /// beside the box. On success, Clear wipes all errors on the form, not only the user
        /// name's.
        /// </summary>
        private bool ValidateUserName(bool skipValidation)
        {
            if (this.txtUserName.TextLength == 0)
            {
                if (skipValidation == false)
                {
                    this.errorProvider.SetIconAlignment(this.txtUserName, ErrorIconAlignment.MiddleRight);
                    this.errorProvider.SetIconPadding(this.txtUserName, -18);
                    this.errorProvider.SetError(this.txtUserName, Translation.Strings.SettingsScheduler_UsernameCantBeEmpty);
                }

                return false;
            }
            else
            {
                this.errorProvider.Clear();
                return true;
            }
        }

        /// <summary>
        /// Trims the box text; assigning a changed Text raises TextChanged again, and the second
        /// pass finds nothing left to trim. The Select call then puts the caret at the end of the
        /// trimmed text. Title and URL return before validation, so typing in them never changes
        /// whether OK is enabled.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            var s = sender as TextBox;
            if (s != null)
            {
                s.Text = s.Text.Trim();

                s.SelectionStart = this.txtTitle.Text.Length;
                s.SelectionLength = 0;
                s.Select(s.Text.Length, 0);

                if (s.Name == "txtTitle")
                {
                    return;
                }

                if (s.Name == "txtUrl")
                {
                    return;
                }
            }

            if (this.ValidateInput(sender))
            {
                this.btnOk.Enabled = true;
                this.errorProvider.Clear();
                return;
            }

            this.btnOk.Enabled = false;
        }

        private string GetDomainAsTitle(string url)
        {
            var uri = new Uri(url);
            var host = uri.Host;

            var onlyDomain = this.OnlyDomainPart(host);
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(onlyDomain.ToLower());
        }

        private string OnlyDomainPart(string url)
        {
            if (url.StartsWith("www."))
            {
                url = url.Substring("www.".Length);
            }

            if (url.Contains("."))
            {
                var indexOf = url.LastIndexOf(".", StringComparison.OrdinalIgnoreCase);
                if (indexOf != -1)
                {
                    url = url.Substring(0, indexOf);
                }
            }

            return url;
        }

        private void btnGeneratePassword_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.btnGenerate, Translation.Strings.ChangeMasterPassword_btnGenerate_MouseHover_GenerateNewRandomPassword);
        }

        /// <summary>
        /// Resets the form to add mode so the same instance can be shown again; both the close
        /// button and Cancel use this handler. Categories[0] requires at least one category to
        /// exist.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.txtTitle.Text = this.txtUrl.Text = this.txtUserName.Text = this.txtPassword.Text = this.txtRepeatPassword.Text = string.Empty;

            this.cbCategory.Text = this.Main.PasswordManager.Categories[0].Name;
            this.lbHeadLine.Text = Translation.Strings.TitleAddEntry;

            this._isEditMode = false;

            this.errorProvider.Clear();

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Copies the clicked item's text into the combo that the list holds in its Tag, so the
        /// list's Tag must hold the CategoryCombo.
        /// </summary>
        private void sqList_Click(object sender, EventArgs e)
        {
            var sqlList = (GlacialList)sender;
            if (sqlList.SelectedItems.Count > 0)
            {
                var item = (GLItem)sqlList.SelectedItems[0];
                ((CategoryCombo)sqlList.Tag).Text = item.Text;
            }
        }

        /// <summary>
        /// Closes the drop-down once focus leaves the list.
        /// </summary>
        private void sqList_Leave(object sender, EventArgs e)
        {
            this.cbCategory.CloseDropDown();
        }

        /// <summary>
        /// Validates again because the keyboard paths call this handler directly with a null
        /// sender.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!this.ValidateInput(sender))
            {
                return;
            }

            if (this.Main == null)
            {
                return;
            }

            if (!this.Main.PasswordManager.IsOpen)
            {
                return;
            }

            // A selection in the list replaces SelectedCategory; without one, the category chosen
            // earlier by EditEntry or SetCategory is kept.
            if (this.cbCategory.List.SelectedItems.Count > 0)
            {
                var selItem = (GLItem)this.cbCategory.List.SelectedItems[0];
                this.SelectedCategory = (Category)selItem.SubItems[0].Tag;
            }
            else
            {
                if (this._fromAddCategoryDialog)
                {
                    this._fromAddCategoryDialog = !this._fromAddCategoryDialog;
                }
            }

            // Edit mode saves the field values to the existing record, then moves it only when the
            // chosen category differs from the one it was loaded with.
            if (this._isEditMode)
            {
                this.Main.PasswordManager.UpdateRecord(this.EditRecordId, this.txtTitle.Text, this.txtUserName.Text, this.txtPassword.Text, string.Empty, this.txtUrl.Text, string.Empty);
                this.lbHeadLine.Text = Translation.Strings.TitleAddEntry;
                this._isEditMode = !this._isEditMode;

                if (this.EditCategory.Id != this.SelectedCategory.Id)
                {
                    this.Main.PasswordManager.MoveRecord(this.EditRecordId, this.SelectedCategory.Id);
                }

                this.EditCategory = null;
            }
            else
            {
                // In add mode nothing is saved when no category is known, yet the form still
                // clears its fields and closes with DialogResult.OK below.
                if (this.SelectedCategory != null)
                {
                    this.Main.PasswordManager.AddRecord(this.SelectedCategory.Id, this.txtTitle.Text, this.txtUserName.Text, string.Empty, this.txtPassword.Text, this.txtUrl.Text, string.Empty, "username", "password");
                }
            }

            this.txtTitle.Text = this.txtUrl.Text = this.txtUserName.Text = this.txtPassword.Text = this.txtRepeatPassword.Text = string.Empty;

            this.cbCategory.Text = this.Main.PasswordManager.Categories[0].Name;
            this.lbHeadLine.Text = Translation.Strings.TitleAddEntry;

            this.errorProvider.Clear();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// SuppressKeyPress keeps Enter from adding a new line to the multiline box; it submits
        /// only while OK is enabled.
        /// </summary>
        private void txtRepeatPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;

                if (this.btnOk.Enabled)
                {
                    this.btnOk_Click(null, null);
                }
            }
        }

        /// <summary>
        /// On show, OK starts enabled only in edit mode, where EditEntry has already filled every
        /// field. The title box's Validating handler is detached while it takes focus and attached
        /// again right after, so ValidateAll_Validating does not run for it during that focus
        /// change.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.btnOk.Enabled = this._isEditMode;
                this.SetCategorys();

                this.txtTitle.Validating -= this.ValidateAll_Validating;
                this.txtTitle.Select();
                this.txtTitle.Validating += this.ValidateAll_Validating;

                this.errorProvider.Clear();
            }
        }

        /// <summary>
        /// Detaches VisibleChanged so that hiding and re-showing around the modal category dialog
        /// does not rerun OnVisibleChanged and reset OK and focus. On OK, the new category is
        /// looked up by its id and selected. The list is rebuilt at the end so that the new
        /// category appears.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.VisibleChanged -= this.OnVisibleChanged;
            this.Visible = false;

            if (this.Main != null)
            {
                var popCategory = new PopPasswordCategory(this.Main);

                this.Main.DimAll();

                var result = popCategory.ShowDialog();

                this.Main.UnDimAll();

                if (result == DialogResult.OK)
                {
                    Category newCategory = this.Main.PasswordManager.GetCategory(popCategory.AddedCategoryId);

                    this._fromAddCategoryDialog = true;
                    this.SetCategory(newCategory);
                }

                popCategory.Dispose();
            }

            this.Visible = true;
            this.VisibleChanged += this.OnVisibleChanged;

            this.SetCategorys();
        }

        /// <summary>
        /// Forwards to the manager and returns its result.
        /// </summary>
        public int AddCategory(string name, string category)
        {
            return this.Main.PasswordManager.AddCategory(name, category, 0);
        }

        /// <summary>
        /// Call this before showing the form. The repeat box gets the same password, so validation
        /// passes at once. Each Text assignment raises TextChanged, so the loaded values pass
        /// through the trimming in OnTextChanged.
        /// </summary>
        public void EditEntry(Record record)
        {
            this._isEditMode = true;
            this.lbHeadLine.Text = Translation.Strings.TxtEditEntry;

            this.EditRecordId = record.Id;
            this.EditCategory = this.SelectedCategory = this.Main.PasswordManager.GetCategory(record.CategoryId);

            this.cbCategory.Text = this.SelectedCategory.Name;
            this.txtTitle.Text = record.Title;
            this.txtUrl.Text = record.Url;
            this.txtUserName.Text = record.Login;
            this.txtPassword.Text = record.Password;
            this.txtRepeatPassword.Text = record.Password;
        }

        /// <summary>
        /// A null category is ignored; otherwise the combo text follows the new selection.
        /// </summary>
        public void SetCategory(Category category)
        {
            if (category == null)
            {
                return;
            }

            this.SelectedCategory = category;
            this.cbCategory.Text = this.SelectedCategory.Name;
        }

        /// <summary>
        /// One generator instance is reused for every click.
        /// </summary>
        private readonly PasswordGenerator _generator = new PasswordGenerator();

        /// <summary>
        /// Fills both password boxes with a new 16-character password, so they match, and replaces
        /// the clipboard contents with it.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            this._generator.PasswordLenght = 16;

            this.txtRepeatPassword.Text = this.txtPassword.Text = this._generator.GeneratePassword();
            Clipboard.Clear();
            Clipboard.SetData(DataFormats.Text, this.txtPassword.Text);
        }

        /// <summary>
        /// Shows the pressed lock image while the pointer is over the button; MouseLeave restores
        /// the normal one.
        /// </summary>
        private void btnGeneratePassword_MouseEnter(object sender, EventArgs e)
        {
            this.btnGenerate.Image = Properties.Resources.popup_lock_pressed;
        }

        private void btnGeneratePassword_MouseLeave(object sender, EventArgs e)
        {
            this.btnGenerate.Image = Properties.Resources.popup_lock;
        }

        private void btnAdd_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.btnAdd, Translation.Strings.TitleAddCategory);
        }

        private void btnShow_MouseHover(object sender, EventArgs e)
        {
            this.toolTip.SetToolTip(this.btnShow, Translation.Strings.ViewPasswords);
        }

        /// <summary>
        /// Never sets e.Cancel, so focus can always leave a box; it only toggles whether OK is
        /// enabled.
        /// </summary>
        private void ValidateAll_Validating(object sender, CancelEventArgs e)
        {
            if (this.ValidateInput(sender))
            {
                this.btnOk.Enabled = true;
                return;
            }

            this.btnOk.Enabled = false;
        }

        /// <summary>
        /// Disposes the designer container, which owns the error provider and the tooltip, before
        /// the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
