/*
 * Shows a borderless, fixed-size warning before removal and reports through IsUninstall whether
 * the user chose to go on. The constructor first builds the controls in InitializeComponent. It
 * then fills the title, body and both button captions from hard-coded strings, chosen first by
 * CustomActions.InputArguments and then by the culture name from Helper.MyCultureInfo, with
 * LabelSetup.LabelName inserted into each body. After that it wires mouse-move dragging and lets
 * SetSkin replace the designer colours with Skin values. The two click handlers only close the
 * form, and the uninstall handler sets the flag first.
 */
namespace CustomAction
{
    using DALLELOR.UI;
    using Setup;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Util;

    /// <summary>
    /// Borderless warning shown before removal. Its only result is IsUninstall.
    /// </summary>
    public class BeforeYouProceedForm : Form
    {
        private IContainer components;
        /// <summary>
        /// Stretched to 315×80 at (20, 20), so a logo image with another aspect ratio is distorted
        /// rather than letterboxed.
        /// </summary>
        private PictureBox pbLogo;
        /// <summary>
        /// Fixed 720×162 box with AutoSize off, so long text wraps inside the box and is centred
        /// both ways instead of widening the label.
        /// </summary>
        private Label bodyText;
        /// <summary>
        /// Sits on the right at x 468 although it has TabIndex 0. Its designer Name is
        /// "btnUninstall", which differs from this field name and matches its click handler.
        /// </summary>
        private ImageButton buttonUninstall;
        /// <summary>
        /// Left button at x 288. Its caption reads Decrypt or Export, depending on the argument,
        /// rather than Cancel.
        /// </summary>
        private ImageButton btnCancel;
        /// <summary>
        /// One pixel high, so only its back colour shows: a horizontal rule at y 420 between the
        /// body text and the buttons.
        /// </summary>
        private Label line;
        /// <summary>
        /// Title label spanning the full width. Its designer text is the English title, which stays
        /// if neither argument case runs.
        /// </summary>
        private Label lblUninstall;

        /// <summary>
        /// The texts, colours and drag handlers are all set here and are not changed again anywhere
        /// in this class.
        /// </summary>
        public BeforeYouProceedForm(int procId)
        {
            // Must run first, because it creates every control that the following lines write to;
            // any earlier access would hit null fields.
            this.InitializeComponent();

            // This one name selects both the resource culture and the hard-coded texts below.
            var culture = Helper.MyCultureInfo();
            // ShowIcon is false and the border style is None, so this icon is not drawn in a
            // caption on the form itself.
            this.Icon = Properties.Resources.icon;

            // The same name is parsed as a culture here, so a name CultureInfo does not recognise
            // throws before any text is set.
            Translation.Strings.Culture = new CultureInfo(culture);

            Logger.Write("Culture: " + Translation.Strings.Culture, false);
            // CultureInfo.ToString returns the canonical name, so the two log lines can differ
            // when the helper's raw value is not in canonical form; the switches below compare the
            // raw value.
            Logger.Write("MyCultureInfo: " + Helper.MyCultureInfo(), false);

            // Only these two argument values set any text. Any other value keeps the designer
            // texts: the English title and button captions, and an empty body.
            switch (CustomActions.InputArguments)
            {
                // Only four languages are translated for this argument: fr, es, de and ja. A
                // culture of "it", which has Italian under PasswordManager, gets the English texts
                // here.
                case "FilesManager":
                    // Keys are matched exactly, so a tag such as "fr-FR" does not hit "fr" and
                    // falls to the English default. Each case must set all four texts, since any
                    // text it skips keeps the designer's English value.
                    switch (culture)
                    {
                        // These texts pass through string.Format, so a literal brace in a
                        // translation must be doubled or Format throws. {0} is the product label
                        // name.
                        case "fr":
                            // string.Format with no arguments returns the text unchanged as long
                            // as it contains no braces.
                            this.lblUninstall.Text = string.Format("Avant de commencer!");
                            // These bodies use only {0} and no line break, so each shows as one
                            // wrapped paragraph.
                            this.bodyText.Text = string.Format("S'il vous plaît noter que tous les éléments chiffrés ne seront plus garantis sans {0} qui fonctionne correctement sur votre appareil. Pour enregistrer une copie non sécurisée de vos fichiers dans un emplacement sélectionné sur votre ordinateur, s'il vous plaît cliquer sur le bouton « Décrypter ».", LabelSetup.LabelName);
                            this.buttonUninstall.Text = string.Format("Désinstaller");
                            this.btnCancel.Text = string.Format("Déchiffrer");
                            break;
                        case "es":
                            this.lblUninstall.Text = string.Format("Antes de continuar!");
                            this.bodyText.Text = string.Format("Tenga en cuenta que todos los elementos cifrados ya no serán asegurados sin {0} operar correctamente en su dispositivo. Para guardar una copia segura de sus archivos en una ubicación seleccionada en su ordenador, por favor haga clic en el botón 'descifrar'.", LabelSetup.LabelName);
                            this.buttonUninstall.Text = string.Format("Desinstalación");
                            this.btnCancel.Text = string.Format("Desencriptar");
                            break;
                        case "de":
                            this.lblUninstall.Text = string.Format("Bevor Sie fortfahren!");
                            this.bodyText.Text = string.Format("Bitte beachten Sie, dass alle verschlüsselten Einzelteile werden nicht mehr ohne gesichert werden {0} ordnungsgemäß auf dem Gerät arbeitet. Um eine ungesicherte Kopie Ihrer Dateien in einem ausgewählten Verzeichnis auf Ihrem Computer zu speichern, klicken Sie bitte auf den ‚Entschlüsseln‘ Button.", LabelSetup.LabelName);
                            this.buttonUninstall.Text = string.Format("Deinstallieren");
                            this.btnCancel.Text = string.Format("Entschlüsseln");
                            break;
                        case "ja":
                            this.lblUninstall.Text = string.Format("あなたは続行する前に！");
                            this.bodyText.Text = string.Format("すべて暗号化された項目はもはやずに確保されませんのでご注意ください {0} 正しくお使いのデバイス上で動作しています。お使いのコンピュータ上の選択した場所にファイルのセキュリティで保護されていないコピーを保存するには、「復号化」ボタンをクリックしてください。", LabelSetup.LabelName);
                            this.buttonUninstall.Text = string.Format("アンインストール");
                            this.btnCancel.Text = string.Format("解読");
                            break;
                        default:
                            this.lblUninstall.Text = "Before You Proceed!";
                            this.bodyText.Text = string.Format("Please note that all encrypted items will no longer be secured without {0} properly operating on your device. To save an unsecured copy of your files in a selected location on your computer, please click the 'Decrypt' button.", LabelSetup.LabelName);
                            this.buttonUninstall.Text = "Uninstall";
                            this.btnCancel.Text = "Decrypt";
                            break;
                    }
                    break;

                case "PasswordManager":
                    // Matching is also case-sensitive. If the helper returned "FR", new
                    // CultureInfo above would accept it as French, but no case here matches, so
                    // the English default is shown.
                    switch (culture)
                    {
                        // Thirteen cultures are translated under this argument against four under
                        // FilesManager, so adding a language to one branch does not add it to the
                        // other.
                        case "fr":
                            this.lblUninstall.Text = string.Format("Avant de continuer !");
                            // {1} puts the two sentences on separate lines. Translations without
                            // {1} show a single paragraph, because Format ignores arguments that
                            // no placeholder uses.
                            this.bodyText.Text = string.Format("Veuillez remarquer que tous les éléments cryptés ne seront plus sécurisés si {0} ne fonctionne plus correctement sur votre appareil.{1}Pour sauvegarder une copie non sécurisée de vos éléments à l'emplacement sélectionné sur votre ordinateur, veuillez cliquer sur le bouton 'Exportation'.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Désinstaller");
                            this.btnCancel.Text = string.Format("Exportation");
                            break;
                        case "es":
                            this.lblUninstall.Text = string.Format("¡Antes de continuar!");
                            this.bodyText.Text = string.Format("Por favor, tenga en cuenta que todos los elementos cifrados ya no serán seguros si {0} no funciona de forma adecuada en su dispositivo. Para guardar una copia segura de sus elementos en un lugar seleccionado de su ordenador, por favor, pulse el botón 'Exportar'.", LabelSetup.LabelName);
                            this.buttonUninstall.Text = string.Format("Desinstalación");
                            this.btnCancel.Text = string.Format("Exportar");
                            break;
                        case "de":
                            this.lblUninstall.Text = string.Format("Bevor Sie fortfahren!");
                            this.bodyText.Text = string.Format("Bitte beachten Sie, dass alle verschlüsselten Objekte nicht mehr sicher sind, sollte {0} nicht korrekt auf Ihrem Gerät funktionieren. Um eine ungesicherte Kopie Ihrer Objekte an einem Ort Ihrer Wahl auf Ihrem Computer zu speichern, klicken Sie bitte auf die 'Export'-Schaltfläche.", LabelSetup.LabelName);
                            this.buttonUninstall.Text = string.Format("Deinstallieren");
                            this.btnCancel.Text = string.Format("Export");
                            break;
                        // Matches only the exact name "no"; a helper value of "nb" or "nn" falls
                        // to the English default.
                        case "no":
                            this.lblUninstall.Text = string.Format("Før du fortsetter!");
                            this.bodyText.Text = string.Format("Vennligst merk at alle krypterte elementer ikke lenger vil være sikre uten at {0} opererer ordentlig på enheten din.{1}For å lagre en usikret kopi av elementene dine på et valgt sted på PC-en din, kan du trykke på 'Eksport'-knappen.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Avinstaller");
                            this.btnCancel.Text = string.Format("Eksport");
                            break;
                        case "da":
                            this.lblUninstall.Text = string.Format("Før du fortsætter!");
                            this.bodyText.Text = string.Format("Bemærk, at de krypterede elementer ikke længere er sikret, hvis ikke {0} fungerer korrekt på din enhed.{1}For at gemme en usikker kopi af dit element på et valgt sted på din computer, bedes du klikke på ’Eksport’-knappen.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Afinstaller");
                            this.btnCancel.Text = string.Format("Eksport");
                            break;
                        case "nl":
                            this.lblUninstall.Text = string.Format("Voordat je doorgaat!");
                            this.bodyText.Text = string.Format("Houd er rekening mee dat alle versleutelde items niet meer worden beveiligd als {0} niet op de juiste manier op je apparaat werkt.{1}Klik op de knop 'Exporteren' om een onbeveiligde kopie van je items op een geselecteerde locatie op je computer op te slaan.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Verwijderen");
                            this.btnCancel.Text = string.Format("Exporteren");
                            break;
                        case "fi":
                            this.lblUninstall.Text = string.Format("Ennen kuin jatkat!");
                            this.bodyText.Text = string.Format("Huomaa, että kaikki salatut kohteita ei enää taataan ilman {0} oikein toimivat laitteessa.{1}Pelastaa suojaamattomaan kopion kohteita valitun tietokoneen sijaintiin, klikkaa 'Viedä' -painiketta.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Poista asennus");
                            this.btnCancel.Text = string.Format("Viedä");
                            break;
                        case "sv":
                            this.lblUninstall.Text = string.Format("Innan du fortsätter!");
                            this.bodyText.Text = string.Format("Observera att alla krypterade objekt inte längre kommer att vara säkra om inte {0} fungerar korrekt på din enhet.{1}För att spara en osäker kopia av dina objekt till önskad plats på din dator kan du klicka på knappen 'Exportera'.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Avinstallera");
                            this.btnCancel.Text = string.Format("Exportera");
                            break;
                        case "it":
                            this.lblUninstall.Text = string.Format("Prima di procedere!");
                            this.bodyText.Text = string.Format("Si prega di notare che tutti gli elementi crittografati non saranno più essere assicurato senza {0} che funzioni correttamente sul dispositivo.{1}Per salvare una copia non protetta dei tuoi articoli in una posizione selezionata sul computer, si prega di fare clic sul pulsante 'Esportare'.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Disinstallare");
                            this.btnCancel.Text = string.Format("Esportare");
                            break;
                        case "ar":
                            this.lblUninstall.Text = string.Format("قبل المضي قدما!");
                            this.bodyText.Text = string.Format("يرجى ملاحظة أنه لن يتم تأمين جميع العناصر المشفرة بدون {0} التشغيل بشكل صحيح على جهازك.{1}لحفظ نسخة غير آمنة من العناصر في موقع محدد على جهاز الكمبيوتر ، يرجى النقر فوق الزر 'تصدير'.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("الغاء التثبيت");
                            this.btnCancel.Text = string.Format("تصدير");
                            break;
                        case "ru":
                            this.lblUninstall.Text = string.Format("Прежде чем действовать!");
                            this.bodyText.Text = string.Format("Обратите внимание, что все зашифрованные элементы больше не будут защищены без {0}, правильно работающих на вашем устройстве.{1}Чтобы сохранить необеспеченную копию ваших товаров в выбранном месте на вашем компьютере, нажмите кнопку 'экспорт'.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Удалить");
                            this.btnCancel.Text = string.Format("экспорт");
                            break;
                        case "pt":
                            this.lblUninstall.Text = string.Format("Antes de prosseguir!");
                            this.bodyText.Text = string.Format("Por favor, note que todos os itens criptografados deixarão de ser assegurado sem {0} a funcionar correctamente no seu dispositivo.{1}Para salvar uma cópia sem garantia de seus itens em um local selecionado no seu computador, clique no botão 'Exportar'.", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("Desinstalar");
                            this.btnCancel.Text = string.Format("Exportar");
                            break;
                        // The Japanese title and body differ from the FilesManager ones, since
                        // each argument keeps its own strings; editing one branch leaves the other
                        // as it is.
                        case "ja":
                            this.lblUninstall.Text = string.Format("続行する前に確認！");
                            this.bodyText.Text = string.Format("{0}がデバイスで適切に動作していない場合、暗号化された項目の安全性は保証されません。{1}コンピュータの選択した場所に保護されていない項目のコピーを保存するには、'輸出する'ボタンをクリックしてください。", LabelSetup.LabelName, Environment.NewLine);
                            this.buttonUninstall.Text = string.Format("アンインストール");
                            this.btnCancel.Text = string.Format("輸出する");
                            break;
                        // Reached by every name not listed above, including "en" itself and
                        // regional tags such as "en-US".
                        default:
                            this.lblUninstall.Text = "Before You Proceed!";
                            // The English text takes the button caption as {2}, so keep it equal
                            // to the caption set two lines below.
                            this.bodyText.Text = string.Format("Please note that all encrypted items will no longer be secured without {0} properly operating on your device.{1}To save an unsecured copy of your items in a selected location on your computer, please click the '{2}' button.", LabelSetup.LabelName, Environment.NewLine, "Export");
                            this.buttonUninstall.Text = "Uninstall";
                            this.btnCancel.Text = "Export";
                            break;
                    }
                    break;
            }

            // The form has no border and so no title bar. Dragging over the form, title, body or
            // logo moves it through Window.Move. The buttons and the line are not hooked, so
            // dragging from them does not move the form.
            this.MouseMove += (s, e) => Window.Move(Handle, e.X, e.Y);
            this.lblUninstall.MouseMove += (s, e) => Window.Move(Handle, e.X, e.Y);
            // MouseEventArgs coordinates are relative to the control that raised the event. A
            // point 10 pixels into the body label, which sits at (90, 200), is passed as (10, 10),
            // not as (100, 210).
            this.bodyText.MouseMove += (s, e) => Window.Move(Handle, e.X, e.Y);
            this.pbLogo.MouseMove += (s, e) => Window.Move(Handle, e.X, e.Y);

            // Runs after InitializeComponent, so the skin colours replace the fixed colours the
            // designer set on the title, the line and the button texts.
            this.SetSkin();

            // Already false by default. It is set here so that the result starts false before the
            // form is shown.
            this.IsUninstall = false;
        }

        /// <summary>
        /// Reads the static Skin values once, when the constructor calls it, so a later change to
        /// Skin does not reach an open form. Only TextColor is replaced on the buttons; the hover,
        /// alternate and disabled text colours keep their designer values.
        /// </summary>
        private void SetSkin()
        {
            // Replaces the teal title colour set in InitializeComponent.
            this.lblUninstall.ForeColor = Skin.PopAboutTextColor;
            // The designer sets no ForeColor on the body label, so until this line it inherits the
            // form's white.
            this.bodyText.ForeColor = Skin.GlobalTextColor;
            // Replaces the designer's DodgerBlue on the one-pixel rule.
            this.line.BackColor = Skin.LineColor;

            // Both buttons share one skin text colour, which replaces the designer's white.
            this.buttonUninstall.TextColor = this.btnCancel.TextColor = Skin.Button.TextColor;
        }


        /// <summary>
        /// True only after the uninstall button was clicked. Every other way the form closes leaves
        /// it false, so read it once the form has closed.
        /// </summary>
        public bool IsUninstall { get; private set; }

        /// <summary>
        /// The only path that sets IsUninstall to true.
        /// </summary>
        private void btnUninstall_Click(object sender, EventArgs e)
        {
            // Set before Close, so the value is already in place when closing handlers and the
            // caller read it.
            this.IsUninstall = true;
            // DialogResult is not assigned anywhere in this class, so a ShowDialog caller cannot
            // tell the two buttons apart by the returned result; IsUninstall carries the choice.
            this.Close();
        }

        /// <summary>
        /// The second button offers Decrypt or Export, yet its handler only closes the form.
        /// IsUninstall stays false, the same result as any other way of closing it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes through the same path as the uninstall button, but without setting the flag,
            // so anything that runs while the form closes still sees IsUninstall as false.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and only the base
            // disposal runs. The null check keeps that path from throwing.
            if (disposing && (this.components != null))
                this.components.Dispose();

            // Control disposal also disposes the child controls in Controls. The two buttons,
            // three labels and picture box added in InitializeComponent are therefore released
            // here, even though components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes are in pixels at 96 DPI and are rescaled by AutoScaleMode.Dpi. The controls are
        /// centred on the 900-pixel client width: the title spans all 900, the line runs 110 to 790
        /// and the body 90 to 810. The buttons sit at 288–433 and 468–613, which leaves 288 and 287
        /// pixels at the two sides and 35 between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonUninstall = new ImageButton();
            this.btnCancel = new ImageButton();
            this.line = new Label();
            this.bodyText = new Label();
            this.lblUninstall = new Label();
            this.pbLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.buttonUninstall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnUninstall
            // 
            this.buttonUninstall.BackColor = Color.Transparent;
            this.buttonUninstall.HeaderButton = false;
            this.buttonUninstall.HorizontalniPomakTexta = 0;
            this.buttonUninstall.Image = Properties.Resources.btn_main_color2_normal;
            this.buttonUninstall.ImageDisabled = Properties.Resources.btn_disabled;
            this.buttonUninstall.ImageNormal = Properties.Resources.btn_main_color2_normal;
            this.buttonUninstall.ImagePressed = Properties.Resources.btn_main_color2_pressed;
            this.buttonUninstall.ImageTracking = Properties.Resources.btn_main_color2_hover;
            this.buttonUninstall.InitialImage = Properties.Resources.btn_main_color2_normal;
            this.buttonUninstall.IsPressed = false;
            this.buttonUninstall.Location = new Point(468, 450);
            this.buttonUninstall.Name = "btnUninstall";
            this.buttonUninstall.Size = new Size(145, 40);
            this.buttonUninstall.SizeMode = PictureBoxSizeMode.StretchImage;
            this.buttonUninstall.TabIndex = 0;
            this.buttonUninstall.TabStop = false;
            this.buttonUninstall.Text = "Uninstall";
            this.buttonUninstall.TextAlignment = ContentAlignment.MiddleCenter;
            this.buttonUninstall.TextAlternateColor = Color.White;
            this.buttonUninstall.TextColor = Color.White;
            this.buttonUninstall.TextDisabledColor = Color.WhiteSmoke;
            this.buttonUninstall.TextFont = new Font("Trebuchet MS", 14F);
            this.buttonUninstall.TextHoverColor = Color.White;
            this.buttonUninstall.Click += this.btnUninstall_Click;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.HeaderButton = false;
            this.btnCancel.HorizontalniPomakTexta = 0;
            this.btnCancel.Image = Properties.Resources.btn_main_color1_normal;
            this.btnCancel.ImageDisabled = Properties.Resources.btn_disabled;
            this.btnCancel.ImageNormal = Properties.Resources.btn_main_color1_normal;
            this.btnCancel.ImagePressed = Properties.Resources.btn_main_color1_pressed;
            this.btnCancel.ImageTracking = Properties.Resources.btn_main_color1_hover;
            this.btnCancel.InitialImage = Properties.Resources.btn_main_color1_normal;
            this.btnCancel.IsPressed = false;
            this.btnCancel.Location = new Point(288, 450);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(145, 40);
            this.btnCancel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "Decrypt";
            this.btnCancel.TextAlignment = ContentAlignment.MiddleCenter;
            this.btnCancel.TextAlternateColor = Color.White;
            this.btnCancel.TextColor = Color.White;
            this.btnCancel.TextDisabledColor = Color.WhiteSmoke;
            this.btnCancel.TextFont = new Font("Trebuchet MS", 14F);
            this.btnCancel.TextHoverColor = Color.White;
            this.btnCancel.Click += this.btnCancel_Click;
            // 
            // line
            // 
            this.line.BackColor = Color.DodgerBlue;
            this.line.Location = new Point(110, 420);
            this.line.Name = "lbLineTop";
            this.line.Size = new Size(680, 1);
            this.line.TabIndex = 122;
            // 
            // bodyText
            // 
            this.bodyText.BackColor = Color.Transparent;
            this.bodyText.Font = new Font("Trebuchet MS", 14F, FontStyle.Regular, GraphicsUnit.Point,
                ((byte) (238)));
            this.bodyText.Location = new Point(90, 200);
            this.bodyText.Name = "lbPleaseNote";
            this.bodyText.Size = new Size(720, 162);
            this.bodyText.TabIndex = 123;
            this.bodyText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblUninstall
            // 
            this.lblUninstall.BackColor = Color.Transparent;
            this.lblUninstall.Font = new Font("Trebuchet MS", 22F, FontStyle.Bold);
            this.lblUninstall.ForeColor = Color.FromArgb(23, 196, 187);
            this.lblUninstall.Location = new Point(0, 160);
            this.lblUninstall.Name = "lbBeforeYouProceed";
            this.lblUninstall.Size = new Size(900, 38);
            this.lblUninstall.TabIndex = 124;
            this.lblUninstall.Text = "Before You Proceed!";
            this.lblUninstall.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = Color.Transparent;
            this.pbLogo.Image = Properties.Resources.logo_big;
            this.pbLogo.Location = new Point(20, 20);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(315, 80);
            this.pbLogo.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLogo.TabIndex = 125;
            this.pbLogo.TabStop = false;
            // 
            // BeforeYouProceedForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackgroundImage = Properties.Resources.main;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblUninstall);
            this.Controls.Add(this.bodyText);
            this.Controls.Add(this.line);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.buttonUninstall);
            this.DoubleBuffered = true;
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BeforeYouProceedForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Before You Proceed";
            ((System.ComponentModel.ISupportInitialize) (this.buttonUninstall)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
