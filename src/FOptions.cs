/*
 * Shows a modal settings dialog that loads the editor enhancer's display options from a per-user
 * registry key, lets the user edit them across tabbed pages, and writes them back only when OK is
 * pressed. The constructor builds the controls, fills both font lists with installed families,
 * shows version and licence state, then loads the settings. Saving checks typed font names against
 * those lists, so they must be filled before any save. Picked colours live in six byte fields
 * between the colour dialog and the save step. The registry key field is opened and closed
 * separately by the load and by the save.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using SyvoRix.VS10X.CodeMap;
using SyvoRix.VS10X.Common;
using Timer = System.Timers.Timer;

namespace SyvoRix.VS10X.EditorViewEnhancer {
    /// <summary>
    /// Cancel closes the form through its DialogResult without calling _WriteSettings, so every
    /// edit, including picked colours, is discarded.
    /// </summary>
    public class FOptions : Form {
        // Class/Method color properties
        // ReSharper disable InconsistentNaming
        private byte _c_foreColorR = 238;
        private byte _c_foreColorG;
        private byte _c_foreColorB;
        /// <summary>
        /// Same role as the type-name colour fields, for member names, with the same 238,0,0
        /// starting value.
        /// </summary>
        private byte _m_foreColorR = 238;
        private byte _m_foreColorG;
        private byte _m_foreColorB;
        /// <summary>
        /// Shared by _ReadSettings and _WriteSettings; each reopens it (read-only or writable) and
        /// closes it at the end, so it holds no open key between those calls.
        /// </summary>
        private RegistryKey _regKeyOptions;
        /// <summary>
        /// Set only after a save from OK; FOptions_FormClosed uses it to decide whether to show the
        /// restart notice.
        /// </summary>
        private bool _ok;
        private string keyname = string.Empty;

        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private ColorDialog colorDialog1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private ComboBox cmbClassFonts;
        private TabPage tabPage2;
        private ComboBox cmbMethodFonts;
        private CheckBox chkMethodUserTypeface;
        private CheckBox chkSkipSingleLineProps;
        private ComboBox cmbMethodSize;
        private CheckBox chkMethodUserSize;
        private CheckBox chkMethodUserColor;
        private CheckBox chkMethodItalic;
        private CheckBox chkMethodBold;
        private CheckBox chkMethodImg;
        private TabPage tabPage3;
        private ComboBox cmbClassSize;
        private CheckBox chkClassUserSize;
        private CheckBox chkClassUserColor;
        private CheckBox chkClassItalic;
        private CheckBox chkClassBold;
        private CheckBox chkClassImg;
        private CheckBox chkClassUserTypeface;
        private NumericUpDown updownOpacity;
        private Label lblOpacity;
        private CheckBox chkShowClickableHotspots;
        private CheckBox chkShowEndOfBlockDetails;
        private CheckBox chkOnlyIf;
        private TabPage tabPage4;
        private NumericUpDown updownMaxLineCount;
        private Label label4;
        private Label label3;
        private Label lblClassColor;
        private Label lblNameFormatting;
        private Label lblClickTo;
        private Label label1;
        private Label lblMethodColor;
        private Label label5;
        private TabPage tabPage5;
        private Label lblSupportInfo;
        private Button btnRegister;
        private Label lblLicensedTo;
        private Label lblVersion;
        private Label lblName;
        private Label label8;
        private LinkLabel llbWwwSyvorix;
        private Label lblLicensedTo2;
        private Label lblEDate;

        public FOptions() {
            InitializeComponent();
            // Must be assigned before _ReadSettings runs, since both settings methods open or
            // create this subkey under HKEY_CURRENT_USER.
            keyname = Properties.Resources.regkey;
            colorDialog1.AllowFullOpen = true;
            colorDialog1.AnyColor = true;
            // Fills both font lists before _ReadSettings, so saved typeface names can be matched
            // against the lists.
            _AddFontsToCombo(cmbClassFonts);
            _AddFontsToCombo(cmbMethodFonts);
            var v = Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = string.Format("Version {0}.{1}", v.Major, v.Minor);
            _TTInit();
            _ReadSettings();
        }

        private void _TTInit() {
            var isCS = false;
            var asms = AppDomain.CurrentDomain.GetAssemblies();
            // Looks for a loaded connector assembly by name prefix, then checks its file's product
            // name; only an exact product-name match takes the branch that hides licence details.
            var asm = asms.FirstOrDefault(x => x.FullName.StartsWith("SyvoRix.CodeSMART10.Connector"));
            if(asm != null) {
                var fvi = FileVersionInfo.GetVersionInfo(asm.Location);
                isCS = fvi.ProductName.Equals("CodeSMART 10");
            }

            if(!isCS) {
                var oldkey = string.Empty;
                // Fallback trial count, used when the key or its "TL" value is missing or cannot
                // be converted.
                var trialLeft = 35;
                RegistryKey key = null;
                try {
                    key = Registry.CurrentUser.OpenSubKey(Properties.Resources.regkey, false);
                } catch(Exception e) {
                    Xout.LogExc(e);
                }

                if(key != null) {
                    try {
                        // Empty catches leave oldkey empty and trialLeft at 35, so unreadable
                        // values fall through to the trial display.
                        oldkey = Convert.ToString(key.GetValue("AK", string.Empty));
                    } catch {
                    }

                    try {
                        trialLeft = Convert.ToInt32(key.GetValue("TL", 35));
                    } catch {
                    }

                    key.Close();
                }

                var ADM = new CodeMapAdm(1);
                CodeMapAd ad = null;
                // A stored key string decides between licensed and trial display; if StrToAd
                // returns null, the designer text stays unchanged.
                if(oldkey.Length > 0) {
                    ad = ADM.StrToAd(oldkey);
                    if(ad != null) {
                        var scount = string.Empty;
                        // Builds a seat suffix only for counts above one; for SCount 3 the steps
                        // give "3 pc" then " (3 pcs)".
                        if(ad.SCount > 1) {
                            scount = ad.SCount + " pc";
                            scount = " (" + scount + "s)";
                        }
                        lblLicensedTo2.Text = ad.LName + scount;
                        var leftdays = 0;
                        // Compare returns only the sign of the difference, so leftdays is
                        // negative, zero or positive, and zero counts as expired.
                        leftdays = DateTime.Compare(ad.EDate, DateTime.Now);
                        lblEDate.Visible = true;
                        lblEDate.Left = lblLicensedTo.Left + lblLicensedTo.Width;

                        if(leftdays > 0) {
                            // Expiry more than 3650 days away shows "Never"; otherwise the long
                            // date is appended to the designer text "Expires on: ".
                            if((ad.EDate - DateTime.Now).TotalDays > 3650)
                                lblEDate.Text += "Never";
                            else
                                lblEDate.Text += ad.EDate.ToLongDateString();
                            btnRegister.Visible = false;
                        } else {
                            // On expiry the register button stays visible but is relabelled, so
                            // the same click handler serves renewal.
                            lblEDate.Text += "License expired, please renew.";
                            lblEDate.ForeColor = Color.FromKnownColor(KnownColor.Red);
                            btnRegister.Text = "Renew";
                        }
                    }
                } else {
                    // Cuts the last three characters of the designer text "NOT REGISTERED (Trial
                    // Days Left: 30)", the "30)", and appends the stored count; trialLeft 12 gives
                    // "...Days Left: 12)". This only lines up while that text ends with a
                    // two-digit number and ")".
                    lblLicensedTo2.Text = lblLicensedTo2.Text.Substring(0, lblLicensedTo2.Text.Length - 3) + trialLeft.ToString().Trim() + ")";
                    if(trialLeft <= 5) lblLicensedTo2.ForeColor = Color.FromKnownColor(KnownColor.Red);
                }
            } else {
                lblLicensedTo2.Text = "Please see the CodeSMART Control Panel";
                btnRegister.Visible = false;
            }

            // Places the licence text just right of the "Licensed To:" label, after its text may
            // have changed width.
            lblLicensedTo2.Left = lblLicensedTo.Left + lblLicensedTo.Width;
        }

        private void _AddFontsToCombo(ComboBox combo) {
            // Adds family names only, so the combo text and the registry keep plain names such as
            // those returned by FontFamily.Name.
            foreach(var ff in FontFamily.Families) combo.Items.Add(ff.Name);
        }

        private void _ReadSettings() {
            try {
                // Opens read-only; if the key does not exist it is created, so a first run reads
                // all defaults.
                _regKeyOptions = Registry.CurrentUser.OpenSubKey(keyname, false);
                if(_regKeyOptions == null) {
                    _regKeyOptions = Registry.CurrentUser.CreateSubKey(keyname);
                }
            } catch(Exception ee) {
                Xout.LogExc(ee);
            }

            if(_regKeyOptions == null) {
                Xout.LogExc("null _regKeyOptions in FOptions._ReadSettings", null);
                return;
            }

            try {
                // Flags go through ToInt16 then ToBoolean, so any nonzero value means checked.
                // Convert also parses strings, which matters because SetValue stores Int16 and
                // byte values as string values.
                chkClassImg.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ClassImg", 1)));
                chkClassBold.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ClassNameBold", 1)));
                chkClassItalic.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ClassNameItalic", 0)));
                chkClassUserColor.Checked =
                    Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ClassNameUserColor", 1)));

                // Convert.ToByte throws OverflowException outside 0..255; the throw jumps to the
                // catch, and every control after this point keeps its designer value.
                _c_foreColorR = Convert.ToByte(_regKeyOptions.GetValue("ClassNameForeColorR", 238));
                if(_c_foreColorR < 0 || _c_foreColorR > 255) {
                    _c_foreColorR = 238;
                }

                _c_foreColorG = Convert.ToByte(_regKeyOptions.GetValue("ClassNameForeColorG", 0));
                if(_c_foreColorG < 0 || _c_foreColorG > 255) {
                    _c_foreColorG = 0;
                }

                _c_foreColorB = Convert.ToByte(_regKeyOptions.GetValue("ClassNameForeColorB", 0));
                if(_c_foreColorB < 0 || _c_foreColorB > 255) {
                    _c_foreColorB = 0;
                }

                lblClassColor.ForeColor = Color.FromArgb(_c_foreColorR, _c_foreColorG, _c_foreColorB);
                lblClassColor.Enabled = chkClassUserColor.Checked;

                chkClassUserSize.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ClassNameUserSize", 0)));
                // Size is shown as text, so a stored value outside the 8..18 list still appears
                // and is saved back as typed.
                cmbClassSize.Text = _regKeyOptions.GetValue("ClassNameSize", 15).ToString();
                cmbClassSize.Enabled = chkClassUserSize.Checked;

                string classTypeface = _regKeyOptions.GetValue("ClassNameTypeface", "").ToString();
                // The custom-typeface box is checked only when a typeface name is stored as well,
                // so a flag without a name reads as unchecked.
                chkClassUserTypeface.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ClassNameUserTypeface", 0))) && classTypeface.Length > 0;
                cmbClassFonts.Text = classTypeface;
                cmbClassFonts.Enabled = chkClassUserTypeface.Checked;

                chkMethodImg.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("MethodImg", 1)));
                chkMethodBold.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("MethodNameBold", 0)));
                chkMethodItalic.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("MethodNameItalic", 0)));
                chkMethodUserColor.Checked =
                    Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("MethodNameUserColor", 1)));

                _m_foreColorR = Convert.ToByte(_regKeyOptions.GetValue("MethodNameForeColorR", 238));
                if(_m_foreColorR < 0 || _m_foreColorR > 255) {
                    _m_foreColorR = 238;
                }

                _m_foreColorG = Convert.ToByte(_regKeyOptions.GetValue("MethodNameForeColorG", 0));
                if(_m_foreColorG < 0 || _m_foreColorG > 255) {
                    _m_foreColorG = 0;
                }

                _m_foreColorB = Convert.ToByte(_regKeyOptions.GetValue("MethodNameForeColorB", 0));
                if(_m_foreColorB < 0 || _m_foreColorB > 255) {
                    _m_foreColorB = 0;
                }

                lblMethodColor.ForeColor = Color.FromArgb(_m_foreColorR, _m_foreColorG, _m_foreColorB);
                lblMethodColor.Enabled = chkMethodUserColor.Checked;

                chkMethodUserSize.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("MethodNameUserSize", 0)));
                cmbMethodSize.Text = _regKeyOptions.GetValue("MethodNameSize", 15).ToString();
                cmbMethodSize.Enabled = chkMethodUserSize.Checked;

                string methodTypeface = _regKeyOptions.GetValue("MethodNameTypeface", "").ToString();
                // Read under the name _WriteSettings writes, "UserTypeface": value names are
                // case-sensitive on some registries.
                chkMethodUserTypeface.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("MethodNameUserTypeface", 0))) && methodTypeface.Length > 0;
                cmbMethodFonts.Text = methodTypeface;
                cmbMethodFonts.Enabled = chkMethodUserTypeface.Checked;

                chkSkipSingleLineProps.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("SkipSingleLineProperties", 1)));
                chkShowClickableHotspots.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ShowClickableHotspots", 1)));
                chkOnlyIf.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("OnlyIfDefinitionLineNotVisible", 1)));
                // Assigning outside the 0..50 range throws ArgumentOutOfRangeException, which ends
                // the load at the catch; the same holds for MaxLineCount outside 1000..500000.
                updownOpacity.Value = Convert.ToInt16(_regKeyOptions.GetValue("EndOfBlockDetailsOpacity", 40));
                chkShowEndOfBlockDetails.Checked = Convert.ToBoolean(Convert.ToInt16(_regKeyOptions.GetValue("ShowEndOfBlockDetails", 1)));
                updownMaxLineCount.Value = Convert.ToInt32(_regKeyOptions.GetValue("MaxLineCount", 20000));
            } catch(Exception ee) {
                Xout.LogExc(ee);
            }
            // Closes the key opened above; the early return skips this when no key could be opened
            // or created.
            _regKeyOptions.Close();
        }

        private void _WriteSettings() {
            try {
                // Opens writable, creating the key if it is missing; a failure is logged and the
                // method returns without saving.
                _regKeyOptions = Registry.CurrentUser.OpenSubKey(keyname, true);
                if(_regKeyOptions == null) {
                    _regKeyOptions = Registry.CurrentUser.CreateSubKey(keyname);
                }
            } catch(Exception ee) {
                Xout.LogExc(ee);
            }

            if(_regKeyOptions == null) {
                Xout.LogExc("null _regKeyOptions in FOptions._WriteSettings", null);
                return;
            }

            try {
                // Booleans are stored as Int16 0 or 1, which _ReadSettings turns back into
                // checkbox state.
                _regKeyOptions.SetValue("ClassImg", Convert.ToInt16(chkClassImg.Checked));
                _regKeyOptions.SetValue("ClassNameBold", Convert.ToInt16(chkClassBold.Checked));
                _regKeyOptions.SetValue("ClassNameItalic", Convert.ToInt16(chkClassItalic.Checked));
                _regKeyOptions.SetValue("ClassNameUserColor", Convert.ToInt16(chkClassUserColor.Checked));
                _regKeyOptions.SetValue("ClassNameForeColorR", _c_foreColorR);
                _regKeyOptions.SetValue("ClassNameForeColorG", _c_foreColorG);
                _regKeyOptions.SetValue("ClassNameForeColorB", _c_foreColorB);
                _regKeyOptions.SetValue("ClassNameUserSize", Convert.ToInt16(chkClassUserSize.Checked));
                _regKeyOptions.SetValue("ClassNameSize", cmbClassSize.Text);
                // A typeface is saved only if the typed text exactly matches an installed family
                // in the list. Otherwise the flag is written as 0 and the old name is left in
                // place, so on reload the custom face reads as off.
                if(cmbClassFonts.Items.Contains(cmbClassFonts.Text)) {
                    _regKeyOptions.SetValue("ClassNameUserTypeface", Convert.ToInt16(chkClassUserTypeface.Checked));
                    _regKeyOptions.SetValue("ClassNameTypeface", cmbClassFonts.Text);
                } else {
                    _regKeyOptions.SetValue("ClassNameUserTypeface", 0);
                }

                _regKeyOptions.SetValue("MethodImg", Convert.ToInt16(chkMethodImg.Checked));
                _regKeyOptions.SetValue("MethodNameBold", Convert.ToInt16(chkMethodBold.Checked));
                _regKeyOptions.SetValue("MethodNameItalic", Convert.ToInt16(chkMethodItalic.Checked));
                _regKeyOptions.SetValue("MethodNameUserColor", Convert.ToInt16(chkMethodUserColor.Checked));
                _regKeyOptions.SetValue("MethodNameForeColorR", _m_foreColorR);
                _regKeyOptions.SetValue("MethodNameForeColorG", _m_foreColorG);
                _regKeyOptions.SetValue("MethodNameForeColorB", _m_foreColorB);
                _regKeyOptions.SetValue("MethodNameUserSize", Convert.ToInt16(chkMethodUserSize.Checked));
                _regKeyOptions.SetValue("MethodNameSize", cmbMethodSize.Text);
                if(cmbMethodFonts.Items.Contains(cmbMethodFonts.Text)) {
                    _regKeyOptions.SetValue("MethodNameUserTypeface", Convert.ToInt16(chkMethodUserTypeface.Checked));
                    _regKeyOptions.SetValue("MethodNameTypeface", cmbMethodFonts.Text);
                } else {
                    _regKeyOptions.SetValue("MethodNameUserTypeface", 0);
                }

                _regKeyOptions.SetValue("SkipSingleLineProperties", Convert.ToInt16(chkSkipSingleLineProps.Checked));
                _regKeyOptions.SetValue("ShowClickableHotspots", Convert.ToInt16(chkShowClickableHotspots.Checked));
                _regKeyOptions.SetValue("OnlyIfDefinitionLineNotVisible", Convert.ToInt16(chkOnlyIf.Checked));
                // The decimal value is whole-numbered by the control's default settings, so the
                // Int16 conversion keeps the 0..50 percentage.
                _regKeyOptions.SetValue("EndOfBlockDetailsOpacity", Convert.ToInt16(updownOpacity.Value));
                _regKeyOptions.SetValue("ShowEndOfBlockDetails", Convert.ToInt16(chkShowEndOfBlockDetails.Checked));
                _regKeyOptions.SetValue("MaxLineCount", Convert.ToInt32(updownMaxLineCount.Value));
            } catch(Exception ee) {
                Xout.LogExc(ee);
            }
            _regKeyOptions.Close();
        }

        private void lblClassColor_Click(object sender, EventArgs e) {
            colorDialog1.FullOpen = true;
            // Seeds the dialog with the current working colour. Only the RGB parts are taken back
            // on OK, and the sample label shows the choice until it is saved.
            colorDialog1.Color = Color.FromArgb(_c_foreColorR, _c_foreColorG, _c_foreColorB);
            if(colorDialog1.ShowDialog() == DialogResult.OK) {
                _c_foreColorR = colorDialog1.Color.R;
                _c_foreColorG = colorDialog1.Color.G;
                _c_foreColorB = colorDialog1.Color.B;
                lblClassColor.ForeColor = Color.FromArgb(_c_foreColorR, _c_foreColorG, _c_foreColorB);
            }
        }

        private void lblMethodColor_Click(object sender, EventArgs e) {
            colorDialog1.FullOpen = true;
            colorDialog1.Color = Color.FromArgb(_m_foreColorR, _m_foreColorG, _m_foreColorB);
            if(colorDialog1.ShowDialog() == DialogResult.OK) {
                _m_foreColorR = colorDialog1.Color.R;
                _m_foreColorG = colorDialog1.Color.G;
                _m_foreColorB = colorDialog1.Color.B;
                lblMethodColor.ForeColor = Color.FromArgb(_m_foreColorR, _m_foreColorG, _m_foreColorB);
            }
        }

        /// <summary>
        /// The button's DialogResult closes the form after this handler, so _ok must be set here
        /// for FormClosed to see it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            try {
                _WriteSettings();
                _ok = true;
            } catch(Exception ee) {
                Xout.LogExc(ee);
            }
        }

        /// <summary>
        /// These handlers keep each value control enabled only while its "Custom" box is checked;
        /// _ReadSettings sets the same Enabled states directly after loading.
        /// </summary>
        private void chkClassUserColor_CheckedChanged(object sender, EventArgs e) {
            lblClassColor.Enabled = chkClassUserColor.Checked;
        }

        private void chkClassUserSize_CheckedChanged(object sender, EventArgs e) {
            cmbClassSize.Enabled = chkClassUserSize.Checked;
        }

        private void chkMethodUserColor_CheckedChanged(object sender, EventArgs e) {
            lblMethodColor.Enabled = chkMethodUserColor.Checked;
        }

        private void chkMethodUserSize_CheckedChanged(object sender, EventArgs e) {
            cmbMethodSize.Enabled = chkMethodUserSize.Checked;
        }

        private void FOptions_FormClosed(object sender, FormClosedEventArgs e) {
            // Warns only after a save, because the running editor views and fonts do not pick up
            // the new values on their own.
            if(_ok) {
                MessageBox.Show(
                    "You will have to reopen all code windows for new settings to take effect; font changes require a Visual Studio restart."
                    , "VS10x Editor View Enhancer", MessageBoxButtons.OK, MessageBoxIcon.Warning
                );
            }
        }

        private void chkMethodUserTypeface_CheckedChanged(object sender, EventArgs e) {
            cmbMethodFonts.Enabled = chkMethodUserTypeface.Checked;
        }

        private void chkClassUserTypeface_CheckedChanged(object sender, EventArgs e) {
            cmbClassFonts.Enabled = chkClassUserTypeface.Checked;
        }

        /// <summary>
        /// Hotspots and opacity apply only to end-of-block details, so they follow that box's
        /// state.
        /// </summary>
        private void chkShowEndOfBlockDetails_CheckedChanged(object sender, EventArgs e) {
            chkShowClickableHotspots.Enabled = chkShowEndOfBlockDetails.Checked;
            lblOpacity.Enabled = chkShowEndOfBlockDetails.Checked;
            updownOpacity.Enabled = chkShowEndOfBlockDetails.Checked;
        }

        private void llbWwwSyvorix_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("http://www.vendor.example/codesmart-vsnet.htm");
        }

        private void btnRegister_Click(object sender, EventArgs e) {
            var f = new FAuth(true);
            // A return value of 1 changes only the label, asking for a restart; the licence text
            // shown elsewhere on the page is not refreshed.
            if(f.Go() == 1) {
                lblLicensedTo.Text = "Licensed To: (please restart Visual Studio)";
            }
        }

        /// <summary>
        /// Releases designer components along with the form; colorDialog1 is created directly, not
        /// added to components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires the event handlers before the constructor loads settings,
        /// so loaded values that change a checkbox fire its CheckedChanged handler. The limits set
        /// here are the ones _ReadSettings must respect: opacity 0..50, line count 1000..500000 in
        /// steps of 1000 with 20000 by default, and size lists 8 to 18. The label texts set here
        /// are the ones _TTInit edits.
        /// </summary>
        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(FOptions));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.colorDialog1 = new ColorDialog();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.lblClickTo = new Label();
            this.lblClassColor = new Label();
            this.lblNameFormatting = new Label();
            this.cmbClassSize = new ComboBox();
            this.chkClassUserSize = new CheckBox();
            this.chkClassUserColor = new CheckBox();
            this.chkClassItalic = new CheckBox();
            this.chkClassBold = new CheckBox();
            this.chkClassImg = new CheckBox();
            this.cmbClassFonts = new ComboBox();
            this.chkClassUserTypeface = new CheckBox();
            this.tabPage2 = new TabPage();
            this.label5 = new Label();
            this.label1 = new Label();
            this.lblMethodColor = new Label();
            this.cmbMethodFonts = new ComboBox();
            this.chkMethodUserTypeface = new CheckBox();
            this.chkSkipSingleLineProps = new CheckBox();
            this.cmbMethodSize = new ComboBox();
            this.chkMethodUserSize = new CheckBox();
            this.chkMethodUserColor = new CheckBox();
            this.chkMethodItalic = new CheckBox();
            this.chkMethodBold = new CheckBox();
            this.chkMethodImg = new CheckBox();
            this.tabPage3 = new TabPage();
            this.chkOnlyIf = new CheckBox();
            this.updownOpacity = new NumericUpDown();
            this.lblOpacity = new Label();
            this.chkShowClickableHotspots = new CheckBox();
            this.chkShowEndOfBlockDetails = new CheckBox();
            this.tabPage4 = new TabPage();
            this.updownMaxLineCount = new NumericUpDown();
            this.label4 = new Label();
            this.label3 = new Label();
            this.tabPage5 = new TabPage();
            this.lblEDate = new Label();
            this.lblLicensedTo2 = new Label();
            this.lblSupportInfo = new Label();
            this.btnRegister = new Button();
            this.lblLicensedTo = new Label();
            this.lblVersion = new Label();
            this.lblName = new Label();
            this.label8 = new Label();
            this.llbWwwSyvorix = new LinkLabel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize)(this.updownOpacity)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((ISupportInitialize)(this.updownMaxLineCount)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            //
            // btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(368, 329);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(89, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(461, 329);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(89, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Location = new Point(11, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(540, 310);
            this.tabControl1.TabIndex = 2;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.lblClickTo);
            this.tabPage1.Controls.Add(this.lblClassColor);
            this.tabPage1.Controls.Add(this.lblNameFormatting);
            this.tabPage1.Controls.Add(this.cmbClassSize);
            this.tabPage1.Controls.Add(this.chkClassUserSize);
            this.tabPage1.Controls.Add(this.chkClassUserColor);
            this.tabPage1.Controls.Add(this.chkClassItalic);
            this.tabPage1.Controls.Add(this.chkClassBold);
            this.tabPage1.Controls.Add(this.chkClassImg);
            this.tabPage1.Controls.Add(this.cmbClassFonts);
            this.tabPage1.Controls.Add(this.chkClassUserTypeface);
            this.tabPage1.Location = new Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(532, 282);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Type Definitions";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // lblClickTo
            //
            this.lblClickTo.AutoSize = true;
            this.lblClickTo.Location = new Point(252, 133);
            this.lblClickTo.Name = "lblClickTo";
            this.lblClickTo.Size = new Size(136, 15);
            this.lblClickTo.TabIndex = 9;
            this.lblClickTo.Text = "(click sample to change)";
            //
            // lblClassColor
            //
            this.lblClassColor.AutoSize = true;
            this.lblClassColor.BorderStyle = BorderStyle.FixedSingle;
            this.lblClassColor.ForeColor = Color.Red;
            this.lblClassColor.Location = new Point(202, 132);
            this.lblClassColor.Name = "lblClassColor";
            this.lblClassColor.Size = new Size(48, 17);
            this.lblClassColor.TabIndex = 8;
            this.lblClassColor.Text = "Sample";
            this.lblClassColor.Click += new EventHandler(this.lblClassColor_Click);
            //
            // lblNameFormatting
            //
            this.lblNameFormatting.AutoSize = true;
            this.lblNameFormatting.Location = new Point(16, 53);
            this.lblNameFormatting.Name = "lblNameFormatting";
            this.lblNameFormatting.Size = new Size(129, 15);
            this.lblNameFormatting.TabIndex = 4;
            this.lblNameFormatting.Text = "Type name formatting:";
            //
            // cmbClassSize
            //
            this.cmbClassSize.FormattingEnabled = true;
            this.cmbClassSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18" });
            this.cmbClassSize.Location = new Point(158, 157);
            this.cmbClassSize.Name = "cmbClassSize";
            this.cmbClassSize.Size = new Size(37, 23);
            this.cmbClassSize.TabIndex = 11;
            //
            // chkClassUserSize
            //
            this.chkClassUserSize.AutoSize = true;
            this.chkClassUserSize.Location = new Point(38, 159);
            this.chkClassUserSize.Name = "chkClassUserSize";
            this.chkClassUserSize.Size = new Size(118, 19);
            this.chkClassUserSize.TabIndex = 10;
            this.chkClassUserSize.Text = "Custom font size:";
            this.chkClassUserSize.UseVisualStyleBackColor = true;
            this.chkClassUserSize.CheckedChanged += new EventHandler(this.chkClassUserSize_CheckedChanged);
            //
            // chkClassUserColor
            //
            this.chkClassUserColor.AutoSize = true;
            this.chkClassUserColor.Location = new Point(38, 132);
            this.chkClassUserColor.Name = "chkClassUserColor";
            this.chkClassUserColor.Size = new Size(164, 19);
            this.chkClassUserColor.TabIndex = 7;
            this.chkClassUserColor.Text = "Custom foreground color:";
            this.chkClassUserColor.UseVisualStyleBackColor = true;
            this.chkClassUserColor.CheckedChanged += new EventHandler(this.chkClassUserColor_CheckedChanged);
            //
            // chkClassItalic
            //
            this.chkClassItalic.AutoSize = true;
            this.chkClassItalic.Location = new Point(38, 105);
            this.chkClassItalic.Name = "chkClassItalic";
            this.chkClassItalic.Size = new Size(76, 19);
            this.chkClassItalic.TabIndex = 6;
            this.chkClassItalic.Text = "Italic font";
            this.chkClassItalic.UseVisualStyleBackColor = true;
            //
            // chkClassBold
            //
            this.chkClassBold.AutoSize = true;
            this.chkClassBold.Location = new Point(38, 78);
            this.chkClassBold.Name = "chkClassBold";
            this.chkClassBold.Size = new Size(75, 19);
            this.chkClassBold.TabIndex = 5;
            this.chkClassBold.Text = "Bold font";
            this.chkClassBold.UseVisualStyleBackColor = true;
            //
            // chkClassImg
            //
            this.chkClassImg.AutoSize = true;
            this.chkClassImg.Location = new Point(19, 17);
            this.chkClassImg.Name = "chkClassImg";
            this.chkClassImg.Size = new Size(190, 19);
            this.chkClassImg.TabIndex = 3;
            this.chkClassImg.Text = "Add type kind image to the left";
            this.chkClassImg.UseVisualStyleBackColor = true;
            //
            // cmbClassFonts
            //
            this.cmbClassFonts.AutoCompleteMode = AutoCompleteMode.Append;
            this.cmbClassFonts.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbClassFonts.FormattingEnabled = true;
            this.cmbClassFonts.Location = new Point(158, 184);
            this.cmbClassFonts.Name = "cmbClassFonts";
            this.cmbClassFonts.Size = new Size(204, 23);
            this.cmbClassFonts.TabIndex = 13;
            //
            // chkClassUserTypeface
            //
            this.chkClassUserTypeface.AutoSize = true;
            this.chkClassUserTypeface.Location = new Point(38, 186);
            this.chkClassUserTypeface.Name = "chkClassUserTypeface";
            this.chkClassUserTypeface.Size = new Size(121, 19);
            this.chkClassUserTypeface.TabIndex = 12;
            this.chkClassUserTypeface.Text = "Custom font face:";
            this.chkClassUserTypeface.UseVisualStyleBackColor = true;
            this.chkClassUserTypeface.CheckedChanged += new EventHandler(this.chkClassUserTypeface_CheckedChanged);
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.lblMethodColor);
            this.tabPage2.Controls.Add(this.cmbMethodFonts);
            this.tabPage2.Controls.Add(this.chkMethodUserTypeface);
            this.tabPage2.Controls.Add(this.chkSkipSingleLineProps);
            this.tabPage2.Controls.Add(this.cmbMethodSize);
            this.tabPage2.Controls.Add(this.chkMethodUserSize);
            this.tabPage2.Controls.Add(this.chkMethodUserColor);
            this.tabPage2.Controls.Add(this.chkMethodItalic);
            this.tabPage2.Controls.Add(this.chkMethodBold);
            this.tabPage2.Controls.Add(this.chkMethodImg);
            this.tabPage2.Location = new Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(532, 282);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Member Definitions";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new Point(16, 53);
            this.label5.Name = "label5";
            this.label5.Size = new Size(148, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "Member name formatting:";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(252, 133);
            this.label1.Name = "label1";
            this.label1.Size = new Size(136, 15);
            this.label1.TabIndex = 20;
            this.label1.Text = "(click sample to change)";
            //
            // lblMethodColor
            //
            this.lblMethodColor.AutoSize = true;
            this.lblMethodColor.BorderStyle = BorderStyle.FixedSingle;
            this.lblMethodColor.ForeColor = Color.Red;
            this.lblMethodColor.Location = new Point(202, 132);
            this.lblMethodColor.Name = "lblMethodColor";
            this.lblMethodColor.Size = new Size(48, 17);
            this.lblMethodColor.TabIndex = 19;
            this.lblMethodColor.Text = "Sample";
            this.lblMethodColor.Click += new EventHandler(this.lblMethodColor_Click);
            //
            // cmbMethodFonts
            //
            this.cmbMethodFonts.AutoCompleteMode = AutoCompleteMode.Append;
            this.cmbMethodFonts.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbMethodFonts.FormattingEnabled = true;
            this.cmbMethodFonts.Location = new Point(158, 184);
            this.cmbMethodFonts.Name = "cmbMethodFonts";
            this.cmbMethodFonts.Size = new Size(204, 23);
            this.cmbMethodFonts.TabIndex = 24;
            //
            // chkMethodUserTypeface
            //
            this.chkMethodUserTypeface.AutoSize = true;
            this.chkMethodUserTypeface.Location = new Point(38, 186);
            this.chkMethodUserTypeface.Name = "chkMethodUserTypeface";
            this.chkMethodUserTypeface.Size = new Size(109, 17);
            this.chkMethodUserTypeface.TabIndex = 23;
            this.chkMethodUserTypeface.Text = "Custom font face:";
            this.chkMethodUserTypeface.UseVisualStyleBackColor = true;
            this.chkMethodUserTypeface.CheckedChanged += new EventHandler(this.chkMethodUserTypeface_CheckedChanged);
            //
            // chkSkipSingleLineProps
            //
            this.chkSkipSingleLineProps.AutoSize = true;
            this.chkSkipSingleLineProps.Location = new Point(19, 227);
            this.chkSkipSingleLineProps.Name = "chkSkipSingleLineProps";
            this.chkSkipSingleLineProps.Size = new Size(145, 17);
            this.chkSkipSingleLineProps.TabIndex = 25;
            this.chkSkipSingleLineProps.Text = "Skip single-line properties";
            this.chkSkipSingleLineProps.UseVisualStyleBackColor = true;
            //
            // cmbMethodSize
            //
            this.cmbMethodSize.FormattingEnabled = true;
            this.cmbMethodSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "13", "14", "15", "16", "17", "18" });
            this.cmbMethodSize.Location = new Point(158, 157);
            this.cmbMethodSize.Name = "cmbMethodSize";
            this.cmbMethodSize.Size = new Size(37, 23);
            this.cmbMethodSize.TabIndex = 22;
            //
            // chkMethodUserSize
            //
            this.chkMethodUserSize.AutoSize = true;
            this.chkMethodUserSize.Location = new Point(38, 159);
            this.chkMethodUserSize.Name = "chkMethodUserSize";
            this.chkMethodUserSize.Size = new Size(106, 17);
            this.chkMethodUserSize.TabIndex = 21;
            this.chkMethodUserSize.Text = "Custom font size:";
            this.chkMethodUserSize.UseVisualStyleBackColor = true;
            this.chkMethodUserSize.CheckedChanged += new EventHandler(this.chkMethodUserSize_CheckedChanged);
            //
            // chkMethodUserColor
            //
            this.chkMethodUserColor.AutoSize = true;
            this.chkMethodUserColor.Location = new Point(38, 132);
            this.chkMethodUserColor.Name = "chkMethodUserColor";
            this.chkMethodUserColor.Size = new Size(144, 17);
            this.chkMethodUserColor.TabIndex = 18;
            this.chkMethodUserColor.Text = "Custom foreground color:";
            this.chkMethodUserColor.UseVisualStyleBackColor = true;
            this.chkMethodUserColor.CheckedChanged += new EventHandler(this.chkMethodUserColor_CheckedChanged);
            //
            // chkMethodItalic
            //
            this.chkMethodItalic.AutoSize = true;
            this.chkMethodItalic.Location = new Point(38, 105);
            this.chkMethodItalic.Name = "chkMethodItalic";
            this.chkMethodItalic.Size = new Size(69, 17);
            this.chkMethodItalic.TabIndex = 17;
            this.chkMethodItalic.Text = "Italic font";
            this.chkMethodItalic.UseVisualStyleBackColor = true;
            //
            // chkMethodBold
            //
            this.chkMethodBold.AutoSize = true;
            this.chkMethodBold.Location = new Point(38, 78);
            this.chkMethodBold.Name = "chkMethodBold";
            this.chkMethodBold.Size = new Size(68, 17);
            this.chkMethodBold.TabIndex = 16;
            this.chkMethodBold.Text = "Bold font";
            this.chkMethodBold.UseVisualStyleBackColor = true;
            //
            // chkMethodImg
            //
            this.chkMethodImg.AutoSize = true;
            this.chkMethodImg.Location = new Point(19, 17);
            this.chkMethodImg.Name = "chkMethodImg";
            this.chkMethodImg.Size = new Size(186, 17);
            this.chkMethodImg.TabIndex = 14;
            this.chkMethodImg.Text = "Add member kind image to the left";
            this.chkMethodImg.UseVisualStyleBackColor = true;
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.chkOnlyIf);
            this.tabPage3.Controls.Add(this.updownOpacity);
            this.tabPage3.Controls.Add(this.lblOpacity);
            this.tabPage3.Controls.Add(this.chkShowClickableHotspots);
            this.tabPage3.Controls.Add(this.chkShowEndOfBlockDetails);
            this.tabPage3.Location = new Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(532, 282);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "End-Of-Block Details";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // chkOnlyIf
            //
            this.chkOnlyIf.AutoSize = true;
            this.chkOnlyIf.Location = new Point(38, 44);
            this.chkOnlyIf.Name = "chkOnlyIf";
            this.chkOnlyIf.Size = new Size(197, 17);
            this.chkOnlyIf.TabIndex = 27;
            this.chkOnlyIf.Text = "Only if the definition line is not visible";
            this.chkOnlyIf.UseVisualStyleBackColor = true;
            //
            // updownOpacity
            //
            this.updownOpacity.Location = new Point(212, 96);
            this.updownOpacity.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.updownOpacity.Name = "updownOpacity";
            this.updownOpacity.Size = new Size(36, 23);
            this.updownOpacity.TabIndex = 30;
            //
            // lblOpacity
            //
            this.lblOpacity.AutoSize = true;
            this.lblOpacity.Location = new Point(35, 98);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new Size(175, 15);
            this.lblOpacity.TabIndex = 29;
            this.lblOpacity.Text = "End-of-block details opacity, %:";
            //
            // chkShowClickableHotspots
            //
            this.chkShowClickableHotspots.AutoSize = true;
            this.chkShowClickableHotspots.Location = new Point(38, 71);
            this.chkShowClickableHotspots.Name = "chkShowClickableHotspots";
            this.chkShowClickableHotspots.Size = new Size(141, 17);
            this.chkShowClickableHotspots.TabIndex = 28;
            this.chkShowClickableHotspots.Text = "Show clickable hotspots";
            this.chkShowClickableHotspots.UseVisualStyleBackColor = true;
            //
            // chkShowEndOfBlockDetails
            //
            this.chkShowEndOfBlockDetails.AutoSize = true;
            this.chkShowEndOfBlockDetails.Location = new Point(19, 17);
            this.chkShowEndOfBlockDetails.Name = "chkShowEndOfBlockDetails";
            this.chkShowEndOfBlockDetails.Size = new Size(148, 17);
            this.chkShowEndOfBlockDetails.TabIndex = 26;
            this.chkShowEndOfBlockDetails.Text = "Show end-of-block details";
            this.chkShowEndOfBlockDetails.UseVisualStyleBackColor = true;
            this.chkShowEndOfBlockDetails.CheckedChanged += new EventHandler(this.chkShowEndOfBlockDetails_CheckedChanged);
            //
            // tabPage4
            //
            this.tabPage4.Controls.Add(this.updownMaxLineCount);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Location = new Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(532, 282);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Availability";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // updownMaxLineCount
            //
            this.updownMaxLineCount.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            this.updownMaxLineCount.Location = new Point(345, 15);
            this.updownMaxLineCount.Maximum = new decimal(new int[] { 500000, 0, 0, 0 });
            this.updownMaxLineCount.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.updownMaxLineCount.Name = "updownMaxLineCount";
            this.updownMaxLineCount.Size = new Size(65, 23);
            this.updownMaxLineCount.TabIndex = 32;
            this.updownMaxLineCount.TextAlign = HorizontalAlignment.Right;
            this.updownMaxLineCount.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(411, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(31, 15);
            this.label4.TabIndex = 33;
            this.label4.Text = "lines";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 17);
            this.label3.Name = "label3";
            this.label3.Size = new Size(330, 15);
            this.label3.TabIndex = 31;
            this.label3.Text = "Only enable Editor View Enhancer for code files with less than";
            //
            // tabPage5
            //
            this.tabPage5.Controls.Add(this.lblEDate);
            this.tabPage5.Controls.Add(this.lblLicensedTo2);
            this.tabPage5.Controls.Add(this.lblSupportInfo);
            this.tabPage5.Controls.Add(this.btnRegister);
            this.tabPage5.Controls.Add(this.lblLicensedTo);
            this.tabPage5.Controls.Add(this.lblVersion);
            this.tabPage5.Controls.Add(this.lblName);
            this.tabPage5.Location = new Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(532, 282);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "About";
            this.tabPage5.UseVisualStyleBackColor = true;
            //
            // lblEDate
            //
            this.lblEDate.AutoSize = true;
            this.lblEDate.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEDate.Location = new Point(117, 96);
            this.lblEDate.Name = "lblEDate";
            this.lblEDate.Size = new Size(76, 17);
            this.lblEDate.TabIndex = 10;
            this.lblEDate.Text = "Expires on: ";
            this.lblEDate.Visible = false;
            //
            // lblLicensedTo2
            //
            this.lblLicensedTo2.AutoSize = true;
            this.lblLicensedTo2.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLicensedTo2.Location = new Point(116, 76);
            this.lblLicensedTo2.Name = "lblLicensedTo2";
            this.lblLicensedTo2.Size = new Size(257, 20);
            this.lblLicensedTo2.TabIndex = 9;
            this.lblLicensedTo2.Text = "NOT REGISTERED (Trial Days Left: 30)";
            //
            // lblSupportInfo
            //
            this.lblSupportInfo.Location = new Point(18, 221);
            this.lblSupportInfo.Name = "lblSupportInfo";
            this.lblSupportInfo.Size = new Size(501, 47);
            this.lblSupportInfo.TabIndex = 8;
            this.lblSupportInfo.Text = resources.GetString("lblSupportInfo.Text");
            //
            // btnRegister
            //
            this.btnRegister.Location = new Point(432, 75);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(87, 25);
            this.btnRegister.TabIndex = 7;
            this.btnRegister.Text = "Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            //
            // lblLicensedTo
            //
            this.lblLicensedTo.AutoSize = true;
            this.lblLicensedTo.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLicensedTo.Location = new Point(20, 76);
            this.lblLicensedTo.Name = "lblLicensedTo";
            this.lblLicensedTo.Size = new Size(90, 20);
            this.lblLicensedTo.TabIndex = 6;
            this.lblLicensedTo.Text = "Licensed To:";
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new Point(20, 49);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(58, 20);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "Version";
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(18, 18);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(248, 25);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "VS10x Editor View Enhancer";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 335);
            this.label8.Name = "label8";
            this.label8.Size = new Size(42, 15);
            this.label8.TabIndex = 67;
            this.label8.Text = "Part of";
            //
            // llbWwwSyvorix
            //
            this.llbWwwSyvorix.AutoSize = true;
            this.llbWwwSyvorix.Location = new Point(51, 335);
            this.llbWwwSyvorix.Name = "llbWwwSyvorix";
            this.llbWwwSyvorix.Size = new Size(89, 15);
            this.llbWwwSyvorix.TabIndex = 68;
            this.llbWwwSyvorix.TabStop = true;
            this.llbWwwSyvorix.Text = "CodeSMART 10";
            this.llbWwwSyvorix.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llbWwwSyvorix_LinkClicked);
            //
            // FOptions
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(560, 364);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.llbWwwSyvorix);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FOptions";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "VS10x Editor View Enhancer - Customize";
            this.FormClosed += new FormClosedEventHandler(this.FOptions_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((ISupportInitialize)(this.updownOpacity)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((ISupportInitialize)(this.updownMaxLineCount)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
