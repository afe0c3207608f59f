/*
 * Hosts three settings pages in one panel and swaps among them. Each left menu button clears the
 * main panel, adds its page and highlights itself with the lighter blue (0, 211, 239) while the
 * other two go back to (0, 174, 239). The Save button is shown for the general and annotation
 * pages and hidden for the licence page. Pages that can be saved receive that button through
 * SetButtonEvent. Saving writes the annotation and general pages and then restarts the program.
 * The general page is shown on load, matching the highlight set in initSettingsForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genius {
    public partial class FormSettings : Form {
        /// <summary>
        /// UserControlSettngsLicence用インスタンス
        /// </summary>
        private UserControlSettngsLicence _userControlLicence = new UserControlSettngsLicence();
        /// <summary>
        /// UserControlSettingsGeneral用インスタンス
        /// </summary>
        private UserControlSettingsGeneral _userControlGeneral = new UserControlSettingsGeneral();
        /// <summary>
        /// UserControlSettingsAnnotation用インスタンス
        /// </summary>
        private UserControlSettingsAnnotation _userControlAnnotation = new UserControlSettingsAnnotation();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormSettings() {
            // The designer wires the Load, Click and Paint handlers here, so the page fields above
            // already exist when Load shows the general page.
            InitializeComponent();
        }

        /// <summary>
        /// 各コントロールの設定を保存する
        /// </summary>
        private void saveSettings() {
            // Only the annotation and general pages are saved; the licence page has no save step,
            // which is why its menu hides the Save button.
            if (_userControlAnnotation != null) {    //NULLチェック
                _userControlAnnotation.save();
            }
            if (_userControlGeneral != null) {    //NULLチェック
                _userControlGeneral.save();
            }
        }

        /// <summary>
        /// 設定画面の表示前に実施させたい処理を記載
        /// </summary>
        public void initSettingsForm() {
            // Fill docking makes each page take up the whole main panel when it is added. Without
            // this call the pages keep their own size.
            _userControlLicence.Dock = DockStyle.Fill;
            _userControlGeneral.Dock = DockStyle.Fill;
            // The general page is tagged so it can tell it is being shown inside this form.
            _userControlGeneral.Tag = "settings_general";    //設定画面専用での使用
            _userControlAnnotation.Dock = DockStyle.Fill;

            // Highlights the general button to match the page that Load shows first.
            BTN_settings_general.BackColor = Color.FromArgb(0, 211, 239);     //色変更
            _userControlAnnotation.initUserControl();
        }

        /// <summary>
        /// ライセンス設定ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_menu_keySettings_Click(object sender, EventArgs e) {
            // The licence page has nothing for saveSettings to write, so Save is hidden.
            BTN_barBottom_save.Visible = false; //保存ボタンは表示しない

            // Controls.Clear removes the current page without disposing it. The same instance,
            // with its edits, is added again on the next visit.
            PNL_settingsMain.Controls.Clear();
            PNL_settingsMain.Controls.Add(_userControlLicence);

            BTN_menu_keySettings.BackColor = Color.FromArgb(0, 211, 239);     //色変更
            BTN_menu_annotationSettings.BackColor = Color.FromArgb(0, 174, 239);  //元の色
            BTN_settings_general.BackColor = Color.FromArgb(0, 174, 239);     //元の色
        }

        /// <summary>
        /// 一般設定ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_settings_general_Click(object sender, EventArgs e) {
            BTN_barBottom_save.Visible = true; //保存ボタンは表示する

            PNL_settingsMain.Controls.Clear();
            // The page gets the Save button before it is shown, so it can attach its own handling
            // to that button.
            _userControlGeneral.SetButtonEvent(BTN_barBottom_save);
            PNL_settingsMain.Controls.Add(_userControlGeneral);

            BTN_menu_keySettings.BackColor = Color.FromArgb(0, 174, 239);     //元の色
            BTN_menu_annotationSettings.BackColor = Color.FromArgb(0, 174, 239);  //元の色
            BTN_settings_general.BackColor = Color.FromArgb(0, 211, 239);     //色変更
        }

        /// <summary>
        /// 設定画面で「キャンセル」ボタン クリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_barBottom_back_Click(object sender, EventArgs e) {
            // Closing without calling saveSettings discards any edits on the pages.
            Close();
        }

        /// <summary>
        /// 設定画面で「保存」ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_barBottom_save_Click(object sender, EventArgs e) {
            saveSettings();
            // Application.Restart starts a new instance and Environment.Exit(0) ends this process
            // at once, so after saving the program starts over.
            Application.Restart();
            Environment.Exit(0);
        }

        /// <summary>
        /// アノテーション設定ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_menu_annotationSettings_Click(object sender, EventArgs e) {
            BTN_barBottom_save.Visible = true; //保存ボタンは表示する

            PNL_settingsMain.Controls.Clear();
            _userControlAnnotation.SetButtonEvent(BTN_barBottom_save);
            PNL_settingsMain.Controls.Add(_userControlAnnotation);

            BTN_menu_keySettings.BackColor = Color.FromArgb(0, 174, 239);     //元の色
            BTN_menu_annotationSettings.BackColor = Color.FromArgb(0, 211, 239);  //色変更
            BTN_settings_general.BackColor = Color.FromArgb(0, 174, 239);     //元の色
        }

        /// <summary>
        /// 左メニューパネル描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PNL_menuLeft_Paint(object sender, PaintEventArgs e) {
        }

        /// <summary>
        /// 設定画面_ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSettings_Load(object sender, EventArgs e) {
            // Shows the general page by default, the same way its menu button does.
            PNL_settingsMain.Controls.Clear();
            _userControlGeneral.SetButtonEvent(BTN_barBottom_save);
            PNL_settingsMain.Controls.Add(_userControlGeneral);
        }

        /// <summary>
        /// 設定メインパネル描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PNL_settingsMain_Paint(object sender, PaintEventArgs e) {
        }

        /// <summary>
        /// 下部バーパネル描画時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PNL_settings_barBottom_Paint(object sender, PaintEventArgs e) {
        }
    }
}
