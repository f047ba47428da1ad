/*
 * A WinForms picker for one spinal vertebra or one joint between two vertebrae. A caller assigns
 * ControlMode, which routes to SwitchToBoneMode or SwitchToJointMode. Those methods set _boneMode,
 * the heading and description texts, whether the three area buttons are enabled, and which of six
 * overlaid panels is visible. Checking an area button raises CheckedChanged into AreaChange,
 * which, depending on _bWorkaround, either clears the area selection or calls ChangeDisplayedArea
 * to show the panel for the current mode and area. Results are read on demand: JointID and BoneID
 * give a number per region, IntravertebralID and WirbelID give a position from 0 to 24 along the
 * spine, and each returns -1 in the mode it does not serve; CheckDialogFinished uses the last two
 * to cancel a submit while nothing is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.Common;
using EvmeVio.Modules.RequiredModules.Properties;

namespace EvmeVio.Modules.RequiredModules.Vorerkrankungen.Popups
{
    /// <summary>
    /// The control holds a heading box, an area selector and six panels (joint and bone for each of
    /// HWS, BWS and LWS), each a picture with radio buttons over it. Only visibility separates the
    /// panels, and the buttons of each panel form their own radio group.
    /// </summary>
    public class Wirbelsaeule : UserControl
    {
        /// <summary>
        /// Decides what AreaChange does: true redraws the panels, false clears the area buttons.
        /// The region-fixed cases of both switch methods set it before they check an area,
        /// AreaChange sets it after its clearing pass, and the generalised cases leave it as it is.
        /// </summary>
        private bool _bWorkaround;
        /// <summary>
        /// Chooses bone over joint panels in ChangeDisplayedArea and decides which pair of ID
        /// properties answers; the other pair returns -1.
        /// </summary>
        private bool _boneMode;
        /// <summary>
        /// Read again inside both switch methods to pick the region, so it must already hold the
        /// new value when they run, as the setter ensures.
        /// </summary>
        private Module.WSControlMode _controlMode = Module.WSControlMode.GeneralisedBone;

        public Wirbelsaeule()
        {
            // This has to run before the size assignment below, because it sets Size to 1095 x 745
            // itself and would otherwise undo the trim.
            InitializeComponent();

            // This trims the control to 498 x 372, which leaves only the stacked panel position in
            // view. At 201 + 293 = 494 wide and 3 + 365 = 368 high, one panel fits just inside the
            // trimmed size. The off-canvas designer positions are cut off.
            Width = 498;
            Height = 372;
        }

        /// <summary>
        /// The designer lays the six vertebra panels out side by side on a 1095 x 745 canvas. Here
        /// all six are moved onto the position of _gbBWS_Joint (201, 3), so whichever one is made
        /// visible appears in the same spot.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Point is a value type, so each panel receives its own copy of (201, 3), and moving
            // one panel later does not move the others.
            _gbBWS_Bone.Location = _gbHWS_Bone.Location = _gbHWS_Joint.Location = _gbLWS_Bone.Location = _gbLWS_Joint.Location = _gbBWS_Joint.Location;

            // Localized captions are only loaded when the application instance exists. Without it,
            // the German designer texts remain.
            if (EvmeVioApplication.Instance != null)
            {
                // _gbText and _lAuswahltext start with the joint texts here; each switch method
                // writes its own heading and description into them whenever a mode is applied.
                _gbText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text.WirbelgelenkAuswahl");
                _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                    "Text.WirbelgelenkAuswahl.Beschreibung");
                _gbAreaSelect.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text.WirbelsaeulenBereich");
                _rbBWS.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text.WirbelsaeulenBereich.BWS");
                _rbHWS.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text.WirbelsaeulenBereich.HWS");
                _rbLWS.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text.WirbelsaeulenBereich.LWS");
                // Each radio caption is built from a region name and a vertebra number, so the
                // labels follow the localized naming rather than the designer strings.
                _rbC0C1.Text = Tools.CreateJoint("HWS", 0, "HWS", 1);
                // The first number of each HWS joint pair equals its IntravertebralID, for example
                // C2/C3 gives 2.
                _rbC1C2.Text = Tools.CreateJoint("HWS", 1, "HWS", 2);
                _rbC2C3.Text = Tools.CreateJoint("HWS", 2, "HWS", 3);
                _rbC3C4.Text = Tools.CreateJoint("HWS", 3, "HWS", 4);
                _rbC4C5.Text = Tools.CreateJoint("HWS", 4, "HWS", 5);
                _rbC5C6.Text = Tools.CreateJoint("HWS", 5, "HWS", 6);
                _rbC6C7.Text = Tools.CreateJoint("HWS", 6, "HWS", 7);
                // The C7/TH1 joint has one button in the HWS joint panel and another in the BWS
                // joint panel. Both map to IntravertebralID 7, so either one records the same
                // joint.
                _rbC7TH1C.Text = Tools.CreateJoint("HWS", 7, "BWS", 1);

                // There is no C0 bone button, so WirbelID for an HWS bone is its number minus one,
                // for example C4 gives 3.
                _rbC1.Text = Tools.CreateBone("HWS", 1);
                _rbC2.Text = Tools.CreateBone("HWS", 2);
                _rbC3.Text = Tools.CreateBone("HWS", 3);
                _rbC4.Text = Tools.CreateBone("HWS", 4);
                _rbC5.Text = Tools.CreateBone("HWS", 5);
                _rbC6.Text = Tools.CreateBone("HWS", 6);
                _rbC7.Text = Tools.CreateBone("HWS", 7);

                _rbC7TH1TH.Text = Tools.CreateJoint("HWS", 7, "BWS", 1);
                // For BWS joints IntravertebralID is the first number plus 7: TH1/TH2 gives 8 and
                // TH11/TH12 gives 18.
                _rbTH1TH2.Text = Tools.CreateJoint("BWS", 1, "BWS", 2);
                _rbTH2TH3.Text = Tools.CreateJoint("BWS", 2, "BWS", 3);
                _rbTH3TH4.Text = Tools.CreateJoint("BWS", 3, "BWS", 4);
                _rbTH4TH5.Text = Tools.CreateJoint("BWS", 4, "BWS", 5);
                _rbTH5TH6.Text = Tools.CreateJoint("BWS", 5, "BWS", 6);
                _rbTH6TH7.Text = Tools.CreateJoint("BWS", 6, "BWS", 7);
                _rbTH7TH8.Text = Tools.CreateJoint("BWS", 7, "BWS", 8);
                _rbTH8TH9.Text = Tools.CreateJoint("BWS", 8, "BWS", 9);
                _rbTH9TH10.Text = Tools.CreateJoint("BWS", 9, "BWS", 10);
                _rbTH10TH11.Text = Tools.CreateJoint("BWS", 10, "BWS", 11);
                _rbTH11TH12.Text = Tools.CreateJoint("BWS", 11, "BWS", 12);
                // TH12/L1 likewise exists in both the BWS and LWS joint panels, and both map to
                // 19.
                _rbTH12L1TH.Text = Tools.CreateJoint("BWS", 12, "LWS", 1);

                // For BWS bones WirbelID is the number plus 6: TH1 gives 7 and TH12 gives 18.
                _rbTH1.Text = Tools.CreateBone("BWS", 1);
                _rbTH2.Text = Tools.CreateBone("BWS", 2);
                _rbTH3.Text = Tools.CreateBone("BWS", 3);
                _rbTH4.Text = Tools.CreateBone("BWS", 4);
                _rbTH5.Text = Tools.CreateBone("BWS", 5);
                _rbTH6.Text = Tools.CreateBone("BWS", 6);
                _rbTH7.Text = Tools.CreateBone("BWS", 7);
                _rbTH8.Text = Tools.CreateBone("BWS", 8);
                _rbTH9.Text = Tools.CreateBone("BWS", 9);
                _rbTH10.Text = Tools.CreateBone("BWS", 10);
                _rbTH11.Text = Tools.CreateBone("BWS", 11);
                _rbTH12.Text = Tools.CreateBone("BWS", 12);

                _rbTH12L1L.Text = Tools.CreateJoint("BWS", 12, "LWS", 1);
                // LWS joints use an offset of 19: L1/L2 gives 20, L4/L5 gives 23, and L5/S1 ends
                // the range at 24.
                _rbL1L2.Text = Tools.CreateJoint("LWS", 1, "LWS", 2);
                _rbL2L3.Text = Tools.CreateJoint("LWS", 2, "LWS", 3);
                _rbL3L4.Text = Tools.CreateJoint("LWS", 3, "LWS", 4);
                _rbL4L5.Text = Tools.CreateJoint("LWS", 4, "LWS", 5);
                // The lower partner of the last joint uses the region key Sakrum, which also
                // labels the S1 bone button.
                _rbL5S1.Text = Tools.CreateJoint("LWS", 5, "Sakrum", 1);

                // LWS bones use an offset of 18, so L1 gives 19 and L5 gives 23, while S1 in the
                // same panel takes 24.
                _rbL1.Text = Tools.CreateBone("LWS", 1);
                _rbL2.Text = Tools.CreateBone("LWS", 2);
                _rbL3.Text = Tools.CreateBone("LWS", 3);
                _rbL4.Text = Tools.CreateBone("LWS", 4);
                _rbL5.Text = Tools.CreateBone("LWS", 5);
                _rbS1.Text = Tools.CreateBone("Sakrum", 1);
            }
        }

        /// <summary>
        /// Setting this property is what applies a mode. The field default alone does not call a
        /// Switch method, so _boneMode stays false and the getters behave as joint mode until the
        /// setter runs.
        /// </summary>
        public Module.WSControlMode ControlMode
        {
            get { return _controlMode; }
            set
            {
                // There is no equality check. Assigning the current value again reruns the switch,
                // which in a generalised mode unchecks the area buttons and hides every panel, so
                // the user's area choice is lost.
                _controlMode = value;
                ControlModeChanged();
            }
        }

        /// <summary>
        /// Every region-specific and generalised mode is routed to exactly one of the two switch
        /// methods. A value not listed here leaves the display unchanged.
        /// </summary>
        private void ControlModeChanged()
        {
            switch (_controlMode)
            {
                case Module.WSControlMode.HWSBone:
                    SwitchToBoneMode();
                    break;

                case Module.WSControlMode.HWSJoint:
                    SwitchToJointMode();
                    break;

                case Module.WSControlMode.BWSBone:
                    SwitchToBoneMode();
                    break;

                case Module.WSControlMode.BWSJoint:
                    SwitchToJointMode();
                    break;

                case Module.WSControlMode.LWSBone:
                    SwitchToBoneMode();
                    break;

                case Module.WSControlMode.LWSJoint:
                    SwitchToJointMode();
                    break;
                case Module.WSControlMode.GeneralisedBone:
                    SwitchToBoneMode();
                    break;
                case Module.WSControlMode.GeneralisedJoint:
                    SwitchToJointMode();
                    break;
            }
        }

        /// <summary>
        /// This returns -1 in bone mode and 500 when no area is checked. Otherwise it returns a
        /// fixed number per region.
        /// </summary>
        internal int JointID
        {
            get
            {
                // Mode is tested first, so bone mode gives -1 even while an area is checked.
                if (_boneMode)
                    return -1;

                if (!_rbBWS.Checked && !_rbHWS.Checked && !_rbLWS.Checked)
                    return 500;

                // Only the area matters: HWS gives 7 whether or not a joint in its panel is
                // selected. The area buttons share one group box, so at most one is checked and
                // the order of the tests does not change the result.
                if (_rbHWS.Checked)
                    return 7;
                if (_rbBWS.Checked)
                    return 8;
                if (_rbLWS.Checked)
                    return 9;

                return 500;
            }
        }

        /// <summary>
        /// This mirrors JointID: -1 in joint mode, 500 with no area checked, else a fixed number
        /// per region.
        /// </summary>
        internal int BoneID
        {
            get
            {
                if (!_boneMode)
                    return -1;

                if (!_rbBWS.Checked && !_rbHWS.Checked && !_rbLWS.Checked)
                    return 500;

                // As in JointID, the vertebra buttons are not consulted; bone mode with LWS
                // checked gives 3 even before a vertebra is picked.
                if (_rbHWS.Checked)
                    return 2;
                if (_rbBWS.Checked)
                    return 17;
                if (_rbLWS.Checked)
                    return 3;

                return 500;
            }
        }

        /// <summary>
        /// Joint numbers run 0 to 24 continuously down the spine: C0/C1 is 0, C7/TH1 is 7, TH12/L1
        /// is 19 and L5/S1 is 24. Only the buttons of the checked area are consulted. A selection
        /// left over in a hidden panel of another area does not count.
        /// </summary>
        public int IntravertebralID
        {
            get
            {
                // Tested before the areas, so a joint left checked from an earlier joint mode is
                // ignored once bone mode is active.
                if (_boneMode)
                    return -1;

                // Within one panel the joint buttons share a GroupBox, so at most one is checked
                // and the first match is the only one.
                if (_rbHWS.Checked)
                {
                    if (_rbC0C1.Checked) { return 0; }
                    if (_rbC1C2.Checked) { return 1; }
                    if (_rbC2C3.Checked) { return 2; }
                    if (_rbC3C4.Checked) { return 3; }
                    if (_rbC4C5.Checked) { return 4; }
                    if (_rbC5C6.Checked) { return 5; }
                    if (_rbC6C7.Checked) { return 6; }
                    if (_rbC7TH1C.Checked) { return 7; }
                }

                // Because C7/TH1 opens this list at 7, the BWS range is 7 to 19 and meets the HWS
                // range (0 to 7) and the LWS range (19 to 24) at the two boundary joints.
                if (_rbBWS.Checked)
                {
                    if (_rbC7TH1TH.Checked) { return 7; }
                    if (_rbTH1TH2.Checked) { return 8; }
                    if (_rbTH2TH3.Checked) { return 9; }
                    if (_rbTH3TH4.Checked) { return 10; }
                    if (_rbTH4TH5.Checked) { return 11; }
                    if (_rbTH5TH6.Checked) { return 12; }
                    if (_rbTH6TH7.Checked) { return 13; }
                    if (_rbTH7TH8.Checked) { return 14; }
                    if (_rbTH8TH9.Checked) { return 15; }
                    if (_rbTH9TH10.Checked) { return 16; }
                    if (_rbTH10TH11.Checked) { return 17; }
                    if (_rbTH11TH12.Checked) { return 18; }
                    if (_rbTH12L1TH.Checked) { return 19; }
                }

                // For example, LWS checked with L3/L4 selected gives 22.
                if (_rbLWS.Checked)
                {
                    if (_rbTH12L1L.Checked) { return 19; }
                    if (_rbL1L2.Checked) { return 20; }
                    if (_rbL2L3.Checked) { return 21; }
                    if (_rbL3L4.Checked) { return 22; }
                    if (_rbL4L5.Checked) { return 23; }
                    if (_rbL5S1.Checked) { return 24; }
                }

                // This returns -1 when no joint in the checked area is selected, or when no area
                // is checked. CheckDialogFinished relies on that value.
                return -1;
            }
        }

        /// <summary>
        /// Vertebra numbers run 0 to 24 as well: C1 is 0, TH1 is 7, L1 is 19 and S1 is 24. This
        /// returns -1 in joint mode or with nothing selected.
        /// </summary>
        public int WirbelID
        {
            get
            {
                // Like the guard in IntravertebralID, this ignores bone buttons left checked from
                // an earlier bone mode.
                if (!_boneMode)
                    return -1;

                // The area test keeps a vertebra left checked in another region's hidden panel
                // from counting: after moving from BWS with TH5 checked to HWS with no cervical
                // vertebra picked, this returns -1.
                if (_rbHWS.Checked)
                {
                    if (_rbC1.Checked) { return 0; }
                    if (_rbC2.Checked) { return 1; }
                    if (_rbC3.Checked) { return 2; }
                    if (_rbC4.Checked) { return 3; }
                    if (_rbC5.Checked) { return 4; }
                    if (_rbC6.Checked) { return 5; }
                    if (_rbC7.Checked) { return 6; }
                }

                if (_rbBWS.Checked)
                {
                    if (_rbTH1.Checked) { return 7; }
                    if (_rbTH2.Checked) { return 8; }
                    if (_rbTH3.Checked) { return 9; }
                    if (_rbTH4.Checked) { return 10; }
                    if (_rbTH5.Checked) { return 11; }
                    if (_rbTH6.Checked) { return 12; }
                    if (_rbTH7.Checked) { return 13; }
                    if (_rbTH8.Checked) { return 14; }
                    if (_rbTH9.Checked) { return 15; }
                    if (_rbTH10.Checked) { return 16; }
                    if (_rbTH11.Checked) { return 17; }
                    if (_rbTH12.Checked) { return 18; }
                }

                if (_rbLWS.Checked)
                {
                    if (_rbL1.Checked) { return 19; }
                    if (_rbL2.Checked) { return 20; }
                    if (_rbL3.Checked) { return 21; }
                    if (_rbL4.Checked) { return 22; }
                    if (_rbL5.Checked) { return 23; }
                    if (_rbS1.Checked) { return 24; }
                }

                // Reached when no area is checked or when nothing is picked in the checked area's
                // panel.
                return -1;
            }
        }

        /// <summary>
        /// _boneMode is set before the area buttons change. The CheckedChanged handlers that fire
        /// during this method then pick the bone panels.
        /// </summary>
        private void SwitchToBoneMode()
        {
            _boneMode = true;
            // Layout is suspended so that hiding all panels and showing one happens as a single
            // relayout.
            SuspendLayout();
            _gbText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text.WirbelAuswahl");
            // Only the four bone values arrive here through ControlModeChanged; any other value
            // would change nothing beyond _boneMode and the heading.
            switch (_controlMode)
            {
                // In generalised mode the user chooses the area, so all areas are enabled and
                // unchecked, and no panel is shown until a choice is made.
                case Module.WSControlMode.GeneralisedBone:
                    // Joint panels are hidden too, because the control may be coming from a joint
                    // mode with a joint panel on screen.
                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelAuswahl.Beschreibung");
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = true;
                    // Only a button that was checked raises CheckedChanged when cleared; clearing
                    // an unchecked one raises no event.
                    _rbHWS.Checked = false;
                    _rbBWS.Checked = false;
                    _rbLWS.Checked = false;
                    break;

                case Module.WSControlMode.HWSBone:
                    // The flag is set before the area is checked. That makes the resulting
                    // AreaChange redraw the panels instead of clearing the area buttons again.
                    _bWorkaround = true;

                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelAuswahl.HWS.Beschreibung");
                    // In a region-fixed mode the area buttons are disabled, so the user cannot
                    // leave the preset region.
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = false;
                    // With the flag already set, the CheckedChanged raised here reaches
                    // ChangeDisplayedArea, which shows _gbHWS_Bone because _boneMode is true.
                    _rbHWS.Checked = true;

                    // Set explicitly because, if HWS was already checked, assigning true raises no
                    // event, and the panel hidden a few lines above would otherwise stay hidden.
                    _gbHWS_Bone.Visible = true;

                    break;

                case Module.WSControlMode.BWSBone:
                    _bWorkaround = true;

                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelAuswahl.BWS.Beschreibung");
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = false;
                    _rbBWS.Checked = true;

                    // Shown directly for the same reason as the HWS bone panel.
                    _gbBWS_Bone.Visible = true;
                    break;

                case Module.WSControlMode.LWSBone:
                    _bWorkaround = true;

                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelAuswahl.LWS.Beschreibung");
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = false;
                    _rbLWS.Checked = true;

                    _gbLWS_Bone.Visible = true;
                    break;
            }
            // This performs the pending layout once, including the visibility changes made by any
            // nested ChangeDisplayedArea call.
            ResumeLayout();
        }

        /// <summary>
        /// The joint counterpart of SwitchToBoneMode. Its description keys put the region after
        /// "Beschreibung" (for example Text.WirbelgelenkAuswahl.Beschreibung.HWS), whereas the bone
        /// keys put it before (Text.WirbelAuswahl.HWS.Beschreibung).
        /// </summary>
        private void SwitchToJointMode()
        {
            // _boneMode is cleared first for the same reason as in SwitchToBoneMode: area changes
            // raised below must select joint panels.
            _boneMode = false;
            SuspendLayout();
            _gbText.Text = GlobalizationManager.Instance.GetUIString(GetType(), "Text.WirbelgelenkAuswahl");
            switch (_controlMode)
            {
                // Like the generalised bone case, this leaves _bWorkaround unchanged, so how the
                // next area click behaves depends on whether the flag was set earlier.
                case Module.WSControlMode.GeneralisedJoint:
                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelgelenkAuswahl.Beschreibung");
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = true;
                    _rbHWS.Checked = false;
                    _rbBWS.Checked = false;
                    _rbLWS.Checked = false;
                    break;

                case Module.WSControlMode.HWSJoint:
                    _bWorkaround = true;

                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelgelenkAuswahl.Beschreibung.HWS");
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = false;
                    // The resulting AreaChange shows _gbHWS_Joint because _boneMode is false. The
                    // explicit Visible below handles the case where HWS was already checked and no
                    // event fired.
                    _rbHWS.Checked = true;

                    _gbHWS_Joint.Visible = true;
                    break;

                case Module.WSControlMode.BWSJoint:
                    _bWorkaround = true;

                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelgelenkAuswahl.Beschreibung.BWS");
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = false;
                    _rbBWS.Checked = true;

                    _gbBWS_Joint.Visible = true;
                    break;

                case Module.WSControlMode.LWSJoint:
                    _bWorkaround = true;

                    _gbBWS_Bone.Visible = _gbHWS_Bone.Visible = _gbLWS_Bone.Visible = false;
                    _gbBWS_Joint.Visible = _gbHWS_Joint.Visible = _gbLWS_Joint.Visible = false;
                    _lAuswahltext.Text = GlobalizationManager.Instance.GetUIString(GetType(),
                        "Text.WirbelgelenkAuswahl.Beschreibung.LWS");
                    // Here the area is checked before the buttons are disabled, whereas the other
                    // fixed modes disable first. Either way, the area and its panel end up preset.
                    _rbLWS.Checked = true;
                    _rbHWS.Enabled = _rbBWS.Enabled = _rbLWS.Enabled = false;
                    _gbLWS_Joint.Visible = true;
                    break;
            }
            ResumeLayout();
        }

        /// <summary>
        /// This handler runs for each of the three area buttons. That includes the button being
        /// unchecked as well as the one being checked.
        /// </summary>
        private void AreaChange(object sender, EventArgs e)
        {
            // While the flag is false, the first area change clears all three area buttons and
            // only arms the flag. Panels are shown from the next change on. Once set, nothing in
            // this class resets the flag.
            if (_bWorkaround)
            {
                // When the user switches areas, this runs once for the button turning off and once
                // for the one turning on. Each call rebuilds visibility from the current Checked
                // states, so the last call leaves the right panel shown.
                ChangeDisplayedArea();
            }
            else
            {
                // Unchecking here raises CheckedChanged again for the button that was on. Because
                // the flag is set only after this line, those nested calls still see it false.
                _rbLWS.Checked = _rbHWS.Checked = _rbBWS.Checked = false;
                _bWorkaround = true;
            }
        }

        /// <summary>
        /// All six panels are hidden first, and then the one matching the mode and the checked area
        /// is shown. With no area checked, none is visible.
        /// </summary>
        private void ChangeDisplayedArea()
        {
            // SuspendLayout calls nest. When this runs inside a switch method, its ResumeLayout
            // only lowers the count, and the outer ResumeLayout does the layout.
            SuspendLayout();
            _gbBWS_Bone.Visible = _gbBWS_Joint.Visible = _gbHWS_Bone.Visible = _gbHWS_Joint.Visible = _gbLWS_Bone.Visible = _gbLWS_Joint.Visible = false;
            // The three tests are independent, but with at most one area checked at most one panel
            // becomes visible. With none checked, only the heading and area boxes remain on
            // screen.
            if (_boneMode)
            {
                if (_rbHWS.Checked)
                    _gbHWS_Bone.Visible = true;
                if (_rbBWS.Checked)
                    _gbBWS_Bone.Visible = true;
                if (_rbLWS.Checked)
                    _gbLWS_Bone.Visible = true;
            }
            else
            {
                if (_rbHWS.Checked)
                    _gbHWS_Joint.Visible = true;
                if (_rbBWS.Checked)
                    _gbBWS_Joint.Visible = true;
                if (_rbLWS.Checked)
                    _gbLWS_Joint.Visible = true;
            }
            ResumeLayout();
        }

        /// <summary>
        /// Attached to CheckedChanged of every vertebra and joint button. The selection is not
        /// tracked here; WirbelID and IntravertebralID read the buttons' Checked states when asked.
        /// </summary>
        private static void WKSelected(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// One of the two IDs is always -1 because of the current mode. The other decides whether a
        /// selection exists, so the dialog only closes once a vertebra or joint is chosen.
        /// </summary>
        public void CheckDialogFinished(EvmeVioDialog sender, SubmitEventArgs args)
        {
            // Example: bone mode with BWS and TH5 checked gives WirbelID 11 and IntravertebralID
            // -1, so Cancel is false. Joint mode with nothing picked gives -1 twice, so Cancel is
            // true.
            args.Cancel = WirbelID == -1 && IntravertebralID == -1;
        }

        #region Designer generated code

        /// <summary>
        /// Nothing in this class assigns components, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// As the common container of the three area buttons, this box makes them one radio group.
        /// </summary>
        private ContentGroupBox _gbAreaSelect;
        private RadioButton _rbLWS;
        private RadioButton _rbBWS;
        /// <summary>
        /// Heading box whose caption and label text the switch methods replace for each mode.
        /// </summary>
        private ContentGroupBox _gbText;
        private Label _lAuswahltext;
        /// <summary>
        /// LWS joint panel: five LWS joints plus its own TH12/L1 button.
        /// </summary>
        private GroupBox _gbLWS_Joint;
        /// <summary>
        /// LWS-panel copy of TH12/L1, read by IntravertebralID only while LWS is checked.
        /// </summary>
        private RadioButton _rbTH12L1L;
        private RadioButton _rbL5S1;
        private RadioButton _rbL4L5;
        private RadioButton _rbL3L4;
        private RadioButton _rbL2L3;
        private RadioButton _rbL1L2;
        /// <summary>
        /// Each panel's picture fills the panel at 293 x 365 from (0, 0). It lies under the radio
        /// buttons because they were added to the panel before it.
        /// </summary>
        private PictureBox _pbLWS_Joint;
        private GroupBox _gbHWS_Joint;
        private PictureBox _pbHWS_Joint;
        private PictureBox _pbBWS_Joint;
        /// <summary>
        /// The designer position of this panel, (201, 3), is where OnLoad moves all six panels.
        /// </summary>
        private GroupBox _gbBWS_Joint;
        private RadioButton _rbTH2TH3;
        private RadioButton _rbTH1TH2;
        /// <summary>
        /// BWS-panel copy of C7/TH1, read only while BWS is checked.
        /// </summary>
        private RadioButton _rbC7TH1TH;
        private RadioButton _rbTH6TH7;
        private RadioButton _rbTH5TH6;
        private RadioButton _rbTH4TH5;
        private RadioButton _rbTH3TH4;
        private RadioButton _rbTH9TH10;
        private RadioButton _rbTH8TH9;
        private RadioButton _rbTH7TH8;
        /// <summary>
        /// BWS-panel copy of TH12/L1, giving the same 19 as the LWS copy.
        /// </summary>
        private RadioButton _rbTH12L1TH;
        private RadioButton _rbTH11TH12;
        private RadioButton _rbTH10TH11;
        private RadioButton _rbC3C4;
        private RadioButton _rbC2C3;
        private RadioButton _rbC1C2;
        private RadioButton _rbC0C1;
        /// <summary>
        /// HWS-panel copy of C7/TH1, giving the same 7 as the BWS copy.
        /// </summary>
        private RadioButton _rbC7TH1C;
        private RadioButton _rbC6C7;
        private RadioButton _rbC5C6;
        private RadioButton _rbC4C5;
        private GroupBox _gbBWS_Bone;
        private RadioButton _rbTH12;
        private RadioButton _rbTH11;
        private RadioButton _rbTH10;
        private RadioButton _rbTH9;
        private RadioButton _rbTH8;
        private RadioButton _rbTH7;
        private RadioButton _rbTH6;
        private RadioButton _rbTH5;
        private RadioButton _rbTH4;
        private RadioButton _rbTH3;
        private RadioButton _rbTH2;
        private RadioButton _rbTH1;
        private PictureBox _pbBWS_Bone;
        /// <summary>
        /// LWS bone panel; it also holds _rbS1, which is declared further down.
        /// </summary>
        private GroupBox _gbLWS_Bone;
        private RadioButton _rbL5;
        private RadioButton _rbL4;
        private RadioButton _rbL3;
        private RadioButton _rbL2;
        private RadioButton _rbL1;
        private PictureBox _pbLWS_Bone;
        private GroupBox _gbHWS_Bone;
        private RadioButton _rbC7;
        private RadioButton _rbC6;
        private RadioButton _rbC5;
        private RadioButton _rbC4;
        private RadioButton _rbC3;
        private RadioButton _rbC2;
        private RadioButton _rbC1;
        private PictureBox _pbHWS_Bone;
        /// <summary>
        /// Placed in the LWS bone panel, so it counts only while LWS is checked.
        /// </summary>
        private RadioButton _rbS1;
        private RadioButton _rbHWS;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base implementation also disposes the child controls, which includes all six
            // panels with their buttons and pictures.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the panels out as a three-by-two grid at x 201, 500 and 799 and y 3 and 374 on the
        /// 1095 x 745 canvas. It wires the area buttons to AreaChange and every panel button to
        /// WKSelected. HWS panels use Resources.HWS, LWS panels use Resources.LWS, and BWS panels
        /// load their images from the control's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (Wirbelsaeule));
            _gbAreaSelect = new ContentGroupBox();
            _rbHWS = new RadioButton();
            _rbLWS = new RadioButton();
            _rbBWS = new RadioButton();
            _gbText = new ContentGroupBox();
            _lAuswahltext = new Label();
            _gbLWS_Joint = new GroupBox();
            _rbTH12L1L = new RadioButton();
            _rbL5S1 = new RadioButton();
            _rbL4L5 = new RadioButton();
            _rbL3L4 = new RadioButton();
            _rbL2L3 = new RadioButton();
            _rbL1L2 = new RadioButton();
            _pbLWS_Joint = new PictureBox();
            _gbHWS_Joint = new GroupBox();
            _rbC7TH1C = new RadioButton();
            _rbC6C7 = new RadioButton();
            _rbC5C6 = new RadioButton();
            _rbC4C5 = new RadioButton();
            _rbC3C4 = new RadioButton();
            _rbC2C3 = new RadioButton();
            _rbC1C2 = new RadioButton();
            _rbC0C1 = new RadioButton();
            _pbHWS_Joint = new PictureBox();
            _pbBWS_Joint = new PictureBox();
            _gbBWS_Joint = new GroupBox();
            _rbTH12L1TH = new RadioButton();
            _rbTH11TH12 = new RadioButton();
            _rbTH10TH11 = new RadioButton();
            _rbTH9TH10 = new RadioButton();
            _rbTH8TH9 = new RadioButton();
            _rbTH7TH8 = new RadioButton();
            _rbTH6TH7 = new RadioButton();
            _rbTH5TH6 = new RadioButton();
            _rbTH4TH5 = new RadioButton();
            _rbTH3TH4 = new RadioButton();
            _rbTH2TH3 = new RadioButton();
            _rbTH1TH2 = new RadioButton();
            _rbC7TH1TH = new RadioButton();
            _gbBWS_Bone = new GroupBox();
            _rbTH12 = new RadioButton();
            _rbTH11 = new RadioButton();
            _rbTH10 = new RadioButton();
            _rbTH9 = new RadioButton();
            _rbTH8 = new RadioButton();
            _rbTH7 = new RadioButton();
            _rbTH6 = new RadioButton();
            _rbTH5 = new RadioButton();
            _rbTH4 = new RadioButton();
            _rbTH3 = new RadioButton();
            _rbTH2 = new RadioButton();
            _rbTH1 = new RadioButton();
            _pbBWS_Bone = new PictureBox();
            _gbLWS_Bone = new GroupBox();
            _rbS1 = new RadioButton();
            _rbL5 = new RadioButton();
            _rbL4 = new RadioButton();
            _rbL3 = new RadioButton();
            _rbL2 = new RadioButton();
            _rbL1 = new RadioButton();
            _pbLWS_Bone = new PictureBox();
            _gbHWS_Bone = new GroupBox();
            _rbC7 = new RadioButton();
            _rbC6 = new RadioButton();
            _rbC5 = new RadioButton();
            _rbC4 = new RadioButton();
            _rbC3 = new RadioButton();
            _rbC2 = new RadioButton();
            _rbC1 = new RadioButton();
            _pbHWS_Bone = new PictureBox();
            _gbAreaSelect.SuspendLayout();
            _gbText.SuspendLayout();
            _gbLWS_Joint.SuspendLayout();
            ((ISupportInitialize)(_pbLWS_Joint)).BeginInit();
            _gbHWS_Joint.SuspendLayout();
            ((ISupportInitialize)(_pbHWS_Joint)).BeginInit();
            ((ISupportInitialize)(_pbBWS_Joint)).BeginInit();
            _gbBWS_Joint.SuspendLayout();
            _gbBWS_Bone.SuspendLayout();
            ((ISupportInitialize)(_pbBWS_Bone)).BeginInit();
            _gbLWS_Bone.SuspendLayout();
            ((ISupportInitialize)(_pbLWS_Bone)).BeginInit();
            _gbHWS_Bone.SuspendLayout();
            ((ISupportInitialize)(_pbHWS_Bone)).BeginInit();
            SuspendLayout();
            // 
            // _gbAreaSelect
            // 
            _gbAreaSelect.Clickable = true;
            _gbAreaSelect.Controls.Add(_rbHWS);
            _gbAreaSelect.Controls.Add(_rbLWS);
            _gbAreaSelect.Controls.Add(_rbBWS);
            _gbAreaSelect.HeadlineFont = new Font("Tahoma", 8.25F);
            _gbAreaSelect.Location = new Point(3, 176);
            _gbAreaSelect.Name = "_gbAreaSelect";
            _gbAreaSelect.Size = new Size(192, 134);
            _gbAreaSelect.TabIndex = 35;
            _gbAreaSelect.TabStop = false;
            _gbAreaSelect.Text = @"Wirbelsäulen-Bereich";
            // 
            // _rbHWS
            // 
            _rbHWS.AutoSize = true;
            _rbHWS.Location = new Point(65, 35);
            _rbHWS.Name = "_rbHWS";
            _rbHWS.Size = new Size(51, 17);
            _rbHWS.TabIndex = 27;
            _rbHWS.TabStop = true;
            _rbHWS.Text = @"HWS";
            _rbHWS.UseVisualStyleBackColor = true;
            _rbHWS.CheckedChanged += AreaChange;
            // 
            // _rbLWS
            // 
            _rbLWS.AutoSize = true;
            _rbLWS.Location = new Point(64, 80);
            _rbLWS.Name = "_rbLWS";
            _rbLWS.Size = new Size(49, 17);
            _rbLWS.TabIndex = 26;
            _rbLWS.TabStop = true;
            _rbLWS.Text = @"LWS";
            _rbLWS.UseVisualStyleBackColor = true;
            _rbLWS.CheckedChanged += AreaChange;
            // 
            // _rbBWS
            // 
            _rbBWS.AutoSize = true;
            _rbBWS.Location = new Point(64, 57);
            _rbBWS.Name = "_rbBWS";
            _rbBWS.Size = new Size(50, 17);
            _rbBWS.TabIndex = 25;
            _rbBWS.TabStop = true;
            _rbBWS.Text = @"BWS";
            _rbBWS.UseVisualStyleBackColor = true;
            _rbBWS.CheckedChanged += AreaChange;
            // 
            // _gbText
            // 
            _gbText.Clickable = true;
            _gbText.Controls.Add(_lAuswahltext);
            _gbText.HeadlineFont = new Font("Tahoma", 8.25F);
            _gbText.Location = new Point(3, 3);
            _gbText.Name = "_gbText";
            _gbText.Size = new Size(192, 167);
            _gbText.TabIndex = 34;
            _gbText.TabStop = false;
            _gbText.Text = @"Wirbelgelenk-Auswahl";
            // 
            // _lAuswahltext
            // 
            _lAuswahltext.Location = new Point(6, 27);
            _lAuswahltext.Name = "_lAuswahltext";
            _lAuswahltext.Size = new Size(180, 97);
            _lAuswahltext.TabIndex = 24;
            _lAuswahltext.Text = @"Wählen Sie ein Wirbelgelenk der Lendenwirbelsäule aus.";
            // 
            // _gbLWS_Joint
            // 
            _gbLWS_Joint.Controls.Add(_rbTH12L1L);
            _gbLWS_Joint.Controls.Add(_rbL5S1);
            _gbLWS_Joint.Controls.Add(_rbL4L5);
            _gbLWS_Joint.Controls.Add(_rbL3L4);
            _gbLWS_Joint.Controls.Add(_rbL2L3);
            _gbLWS_Joint.Controls.Add(_rbL1L2);
            _gbLWS_Joint.Controls.Add(_pbLWS_Joint);
            _gbLWS_Joint.Location = new Point(500, 3);
            _gbLWS_Joint.Name = "_gbLWS_Joint";
            _gbLWS_Joint.Size = new Size(293, 365);
            _gbLWS_Joint.TabIndex = 45;
            _gbLWS_Joint.TabStop = false;
            // 
            // _rbTH12L1L
            // 
            _rbTH12L1L.AutoSize = true;
            _rbTH12L1L.BackColor = Color.White;
            _rbTH12L1L.Location = new Point(173, 14);
            _rbTH12L1L.Name = "_rbTH12L1L";
            _rbTH12L1L.Size = new Size(75, 17);
            _rbTH12L1L.TabIndex = 56;
            _rbTH12L1L.TabStop = true;
            _rbTH12L1L.Text = @"TH12 / L1";
            _rbTH12L1L.UseVisualStyleBackColor = false;
            _rbTH12L1L.CheckedChanged += WKSelected;
            // 
            // _rbL5S1
            // 
            _rbL5S1.AutoSize = true;
            _rbL5S1.BackColor = Color.White;
            _rbL5S1.Location = new Point(204, 314);
            _rbL5S1.Name = "_rbL5S1";
            _rbL5S1.Size = new Size(61, 17);
            _rbL5S1.TabIndex = 55;
            _rbL5S1.TabStop = true;
            _rbL5S1.Text = @"L5 / S1";
            _rbL5S1.UseVisualStyleBackColor = false;
            _rbL5S1.CheckedChanged += WKSelected;
            // 
            // _rbL4L5
            // 
            _rbL4L5.AutoSize = true;
            _rbL4L5.BackColor = Color.White;
            _rbL4L5.Location = new Point(215, 250);
            _rbL4L5.Name = "_rbL4L5";
            _rbL4L5.Size = new Size(60, 17);
            _rbL4L5.TabIndex = 54;
            _rbL4L5.TabStop = true;
            _rbL4L5.Text = @"L4 / L5";
            _rbL4L5.UseVisualStyleBackColor = false;
            _rbL4L5.CheckedChanged += WKSelected;
            // 
            // _rbL3L4
            // 
            _rbL3L4.AutoSize = true;
            _rbL3L4.BackColor = Color.White;
            _rbL3L4.Location = new Point(220, 183);
            _rbL3L4.Name = "_rbL3L4";
            _rbL3L4.Size = new Size(60, 17);
            _rbL3L4.TabIndex = 53;
            _rbL3L4.TabStop = true;
            _rbL3L4.Text = @"L3 / L4";
            _rbL3L4.UseVisualStyleBackColor = false;
            _rbL3L4.CheckedChanged += WKSelected;
            // 
            // _rbL2L3
            // 
            _rbL2L3.AutoSize = true;
            _rbL2L3.BackColor = Color.White;
            _rbL2L3.Location = new Point(205, 125);
            _rbL2L3.Name = "_rbL2L3";
            _rbL2L3.Size = new Size(60, 17);
            _rbL2L3.TabIndex = 52;
            _rbL2L3.TabStop = true;
            _rbL2L3.Text = @"L2 / L3";
            _rbL2L3.UseVisualStyleBackColor = false;
            _rbL2L3.CheckedChanged += WKSelected;
            // 
            // _rbL1L2
            // 
            _rbL1L2.AutoSize = true;
            _rbL1L2.BackColor = Color.White;
            _rbL1L2.Location = new Point(189, 68);
            _rbL1L2.Name = "_rbL1L2";
            _rbL1L2.Size = new Size(60, 17);
            _rbL1L2.TabIndex = 51;
            _rbL1L2.TabStop = true;
            _rbL1L2.Text = @"L1 / L2";
            _rbL1L2.UseVisualStyleBackColor = false;
            _rbL1L2.CheckedChanged += WKSelected;
            // 
            // _pbLWS_Joint
            // 
            _pbLWS_Joint.Image = Resources.LWS;
            _pbLWS_Joint.InitialImage = Resources.LWS;
            _pbLWS_Joint.Location = new Point(0, 0);
            _pbLWS_Joint.Name = "_pbLWS_Joint";
            _pbLWS_Joint.Size = new Size(293, 365);
            _pbLWS_Joint.TabIndex = 50;
            _pbLWS_Joint.TabStop = false;
            // 
            // _gbHWS_Joint
            // 
            _gbHWS_Joint.Controls.Add(_rbC7TH1C);
            _gbHWS_Joint.Controls.Add(_rbC6C7);
            _gbHWS_Joint.Controls.Add(_rbC5C6);
            _gbHWS_Joint.Controls.Add(_rbC4C5);
            _gbHWS_Joint.Controls.Add(_rbC3C4);
            _gbHWS_Joint.Controls.Add(_rbC2C3);
            _gbHWS_Joint.Controls.Add(_rbC1C2);
            _gbHWS_Joint.Controls.Add(_rbC0C1);
            _gbHWS_Joint.Controls.Add(_pbHWS_Joint);
            _gbHWS_Joint.Location = new Point(799, 3);
            _gbHWS_Joint.Name = "_gbHWS_Joint";
            _gbHWS_Joint.Size = new Size(293, 365);
            _gbHWS_Joint.TabIndex = 46;
            _gbHWS_Joint.TabStop = false;
            // 
            // _rbC7TH1C
            // 
            _rbC7TH1C.AutoSize = true;
            _rbC7TH1C.BackColor = Color.White;
            _rbC7TH1C.Location = new Point(198, 290);
            _rbC7TH1C.Name = "_rbC7TH1C";
            _rbC7TH1C.Size = new Size(70, 17);
            _rbC7TH1C.TabIndex = 63;
            _rbC7TH1C.TabStop = true;
            _rbC7TH1C.Text = @"C7 / TH1";
            _rbC7TH1C.UseVisualStyleBackColor = false;
            _rbC7TH1C.CheckedChanged += WKSelected;
            // 
            // _rbC6C7
            // 
            _rbC6C7.AutoSize = true;
            _rbC6C7.BackColor = Color.White;
            _rbC6C7.Location = new Point(209, 248);
            _rbC6C7.Name = "_rbC6C7";
            _rbC6C7.Size = new Size(62, 17);
            _rbC6C7.TabIndex = 62;
            _rbC6C7.TabStop = true;
            _rbC6C7.Text = @"C6 / C7";
            _rbC6C7.UseVisualStyleBackColor = false;
            _rbC6C7.CheckedChanged += WKSelected;
            // 
            // _rbC5C6
            // 
            _rbC5C6.AutoSize = true;
            _rbC5C6.BackColor = Color.White;
            _rbC5C6.Location = new Point(214, 206);
            _rbC5C6.Name = "_rbC5C6";
            _rbC5C6.Size = new Size(62, 17);
            _rbC5C6.TabIndex = 61;
            _rbC5C6.TabStop = true;
            _rbC5C6.Text = @"C5 / C6";
            _rbC5C6.UseVisualStyleBackColor = false;
            _rbC5C6.CheckedChanged += WKSelected;
            // 
            // _rbC4C5
            // 
            _rbC4C5.AutoSize = true;
            _rbC4C5.BackColor = Color.White;
            _rbC4C5.Location = new Point(211, 160);
            _rbC4C5.Name = "_rbC4C5";
            _rbC4C5.Size = new Size(62, 17);
            _rbC4C5.TabIndex = 60;
            _rbC4C5.TabStop = true;
            _rbC4C5.Text = @"C4 / C5";
            _rbC4C5.UseVisualStyleBackColor = false;
            _rbC4C5.CheckedChanged += WKSelected;
            // 
            // _rbC3C4
            // 
            _rbC3C4.AutoSize = true;
            _rbC3C4.BackColor = Color.White;
            _rbC3C4.Location = new Point(198, 120);
            _rbC3C4.Name = "_rbC3C4";
            _rbC3C4.Size = new Size(62, 17);
            _rbC3C4.TabIndex = 59;
            _rbC3C4.TabStop = true;
            _rbC3C4.Text = @"C3 / C4";
            _rbC3C4.UseVisualStyleBackColor = false;
            _rbC3C4.CheckedChanged += WKSelected;
            // 
            // _rbC2C3
            // 
            _rbC2C3.AutoSize = true;
            _rbC2C3.BackColor = Color.White;
            _rbC2C3.Location = new Point(184, 82);
            _rbC2C3.Name = "_rbC2C3";
            _rbC2C3.Size = new Size(62, 17);
            _rbC2C3.TabIndex = 58;
            _rbC2C3.TabStop = true;
            _rbC2C3.Text = @"C2 / C3";
            _rbC2C3.UseVisualStyleBackColor = false;
            _rbC2C3.CheckedChanged += WKSelected;
            // 
            // _rbC1C2
            // 
            _rbC1C2.AutoSize = true;
            _rbC1C2.BackColor = Color.White;
            _rbC1C2.Location = new Point(178, 56);
            _rbC1C2.Name = "_rbC1C2";
            _rbC1C2.Size = new Size(62, 17);
            _rbC1C2.TabIndex = 57;
            _rbC1C2.TabStop = true;
            _rbC1C2.Text = @"C1 / C2";
            _rbC1C2.UseVisualStyleBackColor = false;
            _rbC1C2.CheckedChanged += WKSelected;
            // 
            // _rbC0C1
            // 
            _rbC0C1.AutoSize = true;
            _rbC0C1.BackColor = Color.White;
            _rbC0C1.Location = new Point(178, 26);
            _rbC0C1.Name = "_rbC0C1";
            _rbC0C1.Size = new Size(62, 17);
            _rbC0C1.TabIndex = 56;
            _rbC0C1.TabStop = true;
            _rbC0C1.Text = @"C0 / C1";
            _rbC0C1.UseVisualStyleBackColor = false;
            _rbC0C1.CheckedChanged += WKSelected;
            // 
            // _pbHWS_Joint
            // 
            _pbHWS_Joint.Image = Resources.HWS;
            _pbHWS_Joint.InitialImage = Resources.LWS;
            _pbHWS_Joint.Location = new Point(0, 0);
            _pbHWS_Joint.Name = "_pbHWS_Joint";
            _pbHWS_Joint.Size = new Size(293, 365);
            _pbHWS_Joint.TabIndex = 44;
            _pbHWS_Joint.TabStop = false;
            // 
            // _pbBWS_Joint
            // 
            _pbBWS_Joint.Image = (Image) resources.GetObject("_pbBWS_Joint.Image");
            _pbBWS_Joint.InitialImage = Resources.LWS;
            _pbBWS_Joint.Location = new Point(0, 0);
            _pbBWS_Joint.Name = "_pbBWS_Joint";
            _pbBWS_Joint.Size = new Size(293, 365);
            _pbBWS_Joint.TabIndex = 50;
            _pbBWS_Joint.TabStop = false;
            // 
            // _gbBWS_Joint
            // 
            _gbBWS_Joint.Controls.Add(_rbTH12L1TH);
            _gbBWS_Joint.Controls.Add(_rbTH11TH12);
            _gbBWS_Joint.Controls.Add(_rbTH10TH11);
            _gbBWS_Joint.Controls.Add(_rbTH9TH10);
            _gbBWS_Joint.Controls.Add(_rbTH8TH9);
            _gbBWS_Joint.Controls.Add(_rbTH7TH8);
            _gbBWS_Joint.Controls.Add(_rbTH6TH7);
            _gbBWS_Joint.Controls.Add(_rbTH5TH6);
            _gbBWS_Joint.Controls.Add(_rbTH4TH5);
            _gbBWS_Joint.Controls.Add(_rbTH3TH4);
            _gbBWS_Joint.Controls.Add(_rbTH2TH3);
            _gbBWS_Joint.Controls.Add(_rbTH1TH2);
            _gbBWS_Joint.Controls.Add(_rbC7TH1TH);
            _gbBWS_Joint.Controls.Add(_pbBWS_Joint);
            _gbBWS_Joint.Location = new Point(201, 3);
            _gbBWS_Joint.Name = "_gbBWS_Joint";
            _gbBWS_Joint.Size = new Size(293, 365);
            _gbBWS_Joint.TabIndex = 57;
            _gbBWS_Joint.TabStop = false;
            // 
            // _rbTH12L1TH
            // 
            _rbTH12L1TH.AutoSize = true;
            _rbTH12L1TH.BackColor = Color.White;
            _rbTH12L1TH.Location = new Point(157, 334);
            _rbTH12L1TH.Name = "_rbTH12L1TH";
            _rbTH12L1TH.Size = new Size(75, 17);
            _rbTH12L1TH.TabIndex = 63;
            _rbTH12L1TH.TabStop = true;
            _rbTH12L1TH.Text = @"TH12 / L1";
            _rbTH12L1TH.UseVisualStyleBackColor = false;
            _rbTH12L1TH.CheckedChanged += WKSelected;
            // 
            // _rbTH11TH12
            // 
            _rbTH11TH12.AutoSize = true;
            _rbTH11TH12.BackColor = Color.White;
            _rbTH11TH12.Location = new Point(143, 297);
            _rbTH11TH12.Name = "_rbTH11TH12";
            _rbTH11TH12.Size = new Size(90, 17);
            _rbTH11TH12.TabIndex = 62;
            _rbTH11TH12.TabStop = true;
            _rbTH11TH12.Text = @"TH11 / TH12";
            _rbTH11TH12.UseVisualStyleBackColor = false;
            _rbTH11TH12.CheckedChanged += WKSelected;
            // 
            // _rbTH10TH11
            // 
            _rbTH10TH11.AutoSize = true;
            _rbTH10TH11.BackColor = Color.White;
            _rbTH10TH11.Location = new Point(129, 267);
            _rbTH10TH11.Name = "_rbTH10TH11";
            _rbTH10TH11.Size = new Size(90, 17);
            _rbTH10TH11.TabIndex = 61;
            _rbTH10TH11.TabStop = true;
            _rbTH10TH11.Text = @"TH10 / TH11";
            _rbTH10TH11.UseVisualStyleBackColor = false;
            _rbTH10TH11.CheckedChanged += WKSelected;
            // 
            // _rbTH9TH10
            // 
            _rbTH9TH10.AutoSize = true;
            _rbTH9TH10.BackColor = Color.White;
            _rbTH9TH10.Location = new Point(119, 236);
            _rbTH9TH10.Name = "_rbTH9TH10";
            _rbTH9TH10.Size = new Size(84, 17);
            _rbTH9TH10.TabIndex = 60;
            _rbTH9TH10.TabStop = true;
            _rbTH9TH10.Text = @"TH9 / TH10";
            _rbTH9TH10.UseVisualStyleBackColor = false;
            _rbTH9TH10.CheckedChanged += WKSelected;
            // 
            // _rbTH8TH9
            // 
            _rbTH8TH9.AutoSize = true;
            _rbTH8TH9.BackColor = Color.White;
            _rbTH8TH9.Location = new Point(112, 208);
            _rbTH8TH9.Name = "_rbTH8TH9";
            _rbTH8TH9.Size = new Size(78, 17);
            _rbTH8TH9.TabIndex = 59;
            _rbTH8TH9.TabStop = true;
            _rbTH8TH9.Text = @"TH8 / TH9";
            _rbTH8TH9.UseVisualStyleBackColor = false;
            _rbTH8TH9.CheckedChanged += WKSelected;
            // 
            // _rbTH7TH8
            // 
            _rbTH7TH8.AutoSize = true;
            _rbTH7TH8.BackColor = Color.White;
            _rbTH7TH8.Location = new Point(110, 180);
            _rbTH7TH8.Name = "_rbTH7TH8";
            _rbTH7TH8.Size = new Size(78, 17);
            _rbTH7TH8.TabIndex = 58;
            _rbTH7TH8.TabStop = true;
            _rbTH7TH8.Text = @"TH7 / TH8";
            _rbTH7TH8.UseVisualStyleBackColor = false;
            _rbTH7TH8.CheckedChanged += WKSelected;
            // 
            // _rbTH6TH7
            // 
            _rbTH6TH7.AutoSize = true;
            _rbTH6TH7.BackColor = Color.White;
            _rbTH6TH7.Location = new Point(111, 154);
            _rbTH6TH7.Name = "_rbTH6TH7";
            _rbTH6TH7.Size = new Size(78, 17);
            _rbTH6TH7.TabIndex = 57;
            _rbTH6TH7.TabStop = true;
            _rbTH6TH7.Text = @"TH6 / TH7";
            _rbTH6TH7.UseVisualStyleBackColor = false;
            _rbTH6TH7.CheckedChanged += WKSelected;
            // 
            // _rbTH5TH6
            // 
            _rbTH5TH6.AutoSize = true;
            _rbTH5TH6.BackColor = Color.White;
            _rbTH5TH6.Location = new Point(115, 126);
            _rbTH5TH6.Name = "_rbTH5TH6";
            _rbTH5TH6.Size = new Size(78, 17);
            _rbTH5TH6.TabIndex = 56;
            _rbTH5TH6.TabStop = true;
            _rbTH5TH6.Text = @"TH5 / TH6";
            _rbTH5TH6.UseVisualStyleBackColor = false;
            _rbTH5TH6.CheckedChanged += WKSelected;
            // 
            // _rbTH4TH5
            // 
            _rbTH4TH5.AutoSize = true;
            _rbTH4TH5.BackColor = Color.White;
            _rbTH4TH5.Location = new Point(119, 99);
            _rbTH4TH5.Name = "_rbTH4TH5";
            _rbTH4TH5.Size = new Size(78, 17);
            _rbTH4TH5.TabIndex = 55;
            _rbTH4TH5.TabStop = true;
            _rbTH4TH5.Text = @"TH4 / TH5";
            _rbTH4TH5.UseVisualStyleBackColor = false;
            _rbTH4TH5.CheckedChanged += WKSelected;
            // 
            // _rbTH3TH4
            // 
            _rbTH3TH4.AutoSize = true;
            _rbTH3TH4.BackColor = Color.White;
            _rbTH3TH4.Location = new Point(124, 77);
            _rbTH3TH4.Name = "_rbTH3TH4";
            _rbTH3TH4.Size = new Size(78, 17);
            _rbTH3TH4.TabIndex = 54;
            _rbTH3TH4.TabStop = true;
            _rbTH3TH4.Text = @"TH3 / TH4";
            _rbTH3TH4.UseVisualStyleBackColor = false;
            _rbTH3TH4.CheckedChanged += WKSelected;
            // 
            // _rbTH2TH3
            // 
            _rbTH2TH3.AutoSize = true;
            _rbTH2TH3.BackColor = Color.White;
            _rbTH2TH3.Location = new Point(129, 55);
            _rbTH2TH3.Name = "_rbTH2TH3";
            _rbTH2TH3.Size = new Size(78, 17);
            _rbTH2TH3.TabIndex = 53;
            _rbTH2TH3.TabStop = true;
            _rbTH2TH3.Text = @"TH2 / TH3";
            _rbTH2TH3.UseVisualStyleBackColor = false;
            _rbTH2TH3.CheckedChanged += WKSelected;
            // 
            // _rbTH1TH2
            // 
            _rbTH1TH2.AutoSize = true;
            _rbTH1TH2.BackColor = Color.White;
            _rbTH1TH2.Location = new Point(137, 33);
            _rbTH1TH2.Name = "_rbTH1TH2";
            _rbTH1TH2.Size = new Size(78, 17);
            _rbTH1TH2.TabIndex = 52;
            _rbTH1TH2.TabStop = true;
            _rbTH1TH2.Text = @"TH1 / TH2";
            _rbTH1TH2.UseVisualStyleBackColor = false;
            _rbTH1TH2.CheckedChanged += WKSelected;
            // 
            // _rbC7TH1TH
            // 
            _rbC7TH1TH.AutoSize = true;
            _rbC7TH1TH.BackColor = Color.White;
            _rbC7TH1TH.Location = new Point(145, 9);
            _rbC7TH1TH.Name = "_rbC7TH1TH";
            _rbC7TH1TH.Size = new Size(70, 17);
            _rbC7TH1TH.TabIndex = 51;
            _rbC7TH1TH.TabStop = true;
            _rbC7TH1TH.Text = @"C7 / TH1";
            _rbC7TH1TH.UseVisualStyleBackColor = false;
            _rbC7TH1TH.CheckedChanged += WKSelected;
            // 
            // _gbBWS_Bone
            // 
            _gbBWS_Bone.Controls.Add(_rbTH12);
            _gbBWS_Bone.Controls.Add(_rbTH11);
            _gbBWS_Bone.Controls.Add(_rbTH10);
            _gbBWS_Bone.Controls.Add(_rbTH9);
            _gbBWS_Bone.Controls.Add(_rbTH8);
            _gbBWS_Bone.Controls.Add(_rbTH7);
            _gbBWS_Bone.Controls.Add(_rbTH6);
            _gbBWS_Bone.Controls.Add(_rbTH5);
            _gbBWS_Bone.Controls.Add(_rbTH4);
            _gbBWS_Bone.Controls.Add(_rbTH3);
            _gbBWS_Bone.Controls.Add(_rbTH2);
            _gbBWS_Bone.Controls.Add(_rbTH1);
            _gbBWS_Bone.Controls.Add(_pbBWS_Bone);
            _gbBWS_Bone.Location = new Point(201, 374);
            _gbBWS_Bone.Name = "_gbBWS_Bone";
            _gbBWS_Bone.Size = new Size(293, 365);
            _gbBWS_Bone.TabIndex = 58;
            _gbBWS_Bone.TabStop = false;
            // 
            // _rbTH12
            // 
            _rbTH12.AutoSize = true;
            _rbTH12.BackColor = Color.White;
            _rbTH12.Location = new Point(156, 315);
            _rbTH12.Name = "_rbTH12";
            _rbTH12.Size = new Size(52, 17);
            _rbTH12.TabIndex = 63;
            _rbTH12.TabStop = true;
            _rbTH12.Text = @"TH12";
            _rbTH12.UseVisualStyleBackColor = false;
            _rbTH12.CheckedChanged += WKSelected;
            // 
            // _rbTH11
            // 
            _rbTH11.AutoSize = true;
            _rbTH11.BackColor = Color.White;
            _rbTH11.Location = new Point(143, 283);
            _rbTH11.Name = "_rbTH11";
            _rbTH11.Size = new Size(52, 17);
            _rbTH11.TabIndex = 62;
            _rbTH11.TabStop = true;
            _rbTH11.Text = @"TH11";
            _rbTH11.UseVisualStyleBackColor = false;
            _rbTH11.CheckedChanged += WKSelected;
            // 
            // _rbTH10
            // 
            _rbTH10.AutoSize = true;
            _rbTH10.BackColor = Color.White;
            _rbTH10.Location = new Point(129, 251);
            _rbTH10.Name = "_rbTH10";
            _rbTH10.Size = new Size(52, 17);
            _rbTH10.TabIndex = 61;
            _rbTH10.TabStop = true;
            _rbTH10.Text = @"TH10";
            _rbTH10.UseVisualStyleBackColor = false;
            _rbTH10.CheckedChanged += WKSelected;
            // 
            // _rbTH9
            // 
            _rbTH9.AutoSize = true;
            _rbTH9.BackColor = Color.White;
            _rbTH9.Location = new Point(120, 221);
            _rbTH9.Name = "_rbTH9";
            _rbTH9.Size = new Size(46, 17);
            _rbTH9.TabIndex = 60;
            _rbTH9.TabStop = true;
            _rbTH9.Text = @"TH9";
            _rbTH9.UseVisualStyleBackColor = false;
            _rbTH9.CheckedChanged += WKSelected;
            // 
            // _rbTH8
            // 
            _rbTH8.AutoSize = true;
            _rbTH8.BackColor = Color.White;
            _rbTH8.Location = new Point(114, 194);
            _rbTH8.Name = "_rbTH8";
            _rbTH8.Size = new Size(46, 17);
            _rbTH8.TabIndex = 59;
            _rbTH8.TabStop = true;
            _rbTH8.Text = @"TH8";
            _rbTH8.UseVisualStyleBackColor = false;
            _rbTH8.CheckedChanged += WKSelected;
            // 
            // _rbTH7
            // 
            _rbTH7.AutoSize = true;
            _rbTH7.BackColor = Color.White;
            _rbTH7.Location = new Point(114, 165);
            _rbTH7.Name = "_rbTH7";
            _rbTH7.Size = new Size(46, 17);
            _rbTH7.TabIndex = 58;
            _rbTH7.TabStop = true;
            _rbTH7.Text = @"TH7";
            _rbTH7.UseVisualStyleBackColor = false;
            _rbTH7.CheckedChanged += WKSelected;
            // 
            // _rbTH6
            // 
            _rbTH6.AutoSize = true;
            _rbTH6.BackColor = Color.White;
            _rbTH6.Location = new Point(115, 140);
            _rbTH6.Name = "_rbTH6";
            _rbTH6.Size = new Size(46, 17);
            _rbTH6.TabIndex = 57;
            _rbTH6.TabStop = true;
            _rbTH6.Text = @"TH6";
            _rbTH6.UseVisualStyleBackColor = false;
            _rbTH6.CheckedChanged += WKSelected;
            // 
            // _rbTH5
            // 
            _rbTH5.AutoSize = true;
            _rbTH5.BackColor = Color.White;
            _rbTH5.Location = new Point(119, 112);
            _rbTH5.Name = "_rbTH5";
            _rbTH5.Size = new Size(46, 17);
            _rbTH5.TabIndex = 56;
            _rbTH5.TabStop = true;
            _rbTH5.Text = @"TH5";
            _rbTH5.UseVisualStyleBackColor = false;
            _rbTH5.CheckedChanged += WKSelected;
            // 
            // _rbTH4
            // 
            _rbTH4.AutoSize = true;
            _rbTH4.BackColor = Color.White;
            _rbTH4.Location = new Point(125, 87);
            _rbTH4.Name = "_rbTH4";
            _rbTH4.Size = new Size(46, 17);
            _rbTH4.TabIndex = 55;
            _rbTH4.TabStop = true;
            _rbTH4.Text = @"TH4";
            _rbTH4.UseVisualStyleBackColor = false;
            _rbTH4.CheckedChanged += WKSelected;
            // 
            // _rbTH3
            // 
            _rbTH3.AutoSize = true;
            _rbTH3.BackColor = Color.White;
            _rbTH3.Location = new Point(130, 65);
            _rbTH3.Name = "_rbTH3";
            _rbTH3.Size = new Size(46, 17);
            _rbTH3.TabIndex = 54;
            _rbTH3.TabStop = true;
            _rbTH3.Text = @"TH3";
            _rbTH3.UseVisualStyleBackColor = false;
            _rbTH3.CheckedChanged += WKSelected;
            // 
            // _rbTH2
            // 
            _rbTH2.AutoSize = true;
            _rbTH2.BackColor = Color.White;
            _rbTH2.Location = new Point(137, 43);
            _rbTH2.Name = "_rbTH2";
            _rbTH2.Size = new Size(46, 17);
            _rbTH2.TabIndex = 53;
            _rbTH2.TabStop = true;
            _rbTH2.Text = @"TH2";
            _rbTH2.UseVisualStyleBackColor = false;
            _rbTH2.CheckedChanged += WKSelected;
            // 
            // _rbTH1
            // 
            _rbTH1.AutoSize = true;
            _rbTH1.BackColor = Color.White;
            _rbTH1.Location = new Point(143, 21);
            _rbTH1.Name = "_rbTH1";
            _rbTH1.Size = new Size(46, 17);
            _rbTH1.TabIndex = 52;
            _rbTH1.TabStop = true;
            _rbTH1.Text = @"TH1";
            _rbTH1.UseVisualStyleBackColor = false;
            _rbTH1.CheckedChanged += WKSelected;
            // 
            // _pbBWS_Bone
            // 
            _pbBWS_Bone.Image = (Image) resources.GetObject("_pbBWS_Bone.Image");
            _pbBWS_Bone.InitialImage = Resources.LWS;
            _pbBWS_Bone.Location = new Point(0, 0);
            _pbBWS_Bone.Name = "_pbBWS_Bone";
            _pbBWS_Bone.Size = new Size(293, 365);
            _pbBWS_Bone.TabIndex = 50;
            _pbBWS_Bone.TabStop = false;
            // 
            // _gbLWS_Bone
            // 
            _gbLWS_Bone.Controls.Add(_rbS1);
            _gbLWS_Bone.Controls.Add(_rbL5);
            _gbLWS_Bone.Controls.Add(_rbL4);
            _gbLWS_Bone.Controls.Add(_rbL3);
            _gbLWS_Bone.Controls.Add(_rbL2);
            _gbLWS_Bone.Controls.Add(_rbL1);
            _gbLWS_Bone.Controls.Add(_pbLWS_Bone);
            _gbLWS_Bone.Location = new Point(500, 374);
            _gbLWS_Bone.Name = "_gbLWS_Bone";
            _gbLWS_Bone.Size = new Size(293, 365);
            _gbLWS_Bone.TabIndex = 59;
            _gbLWS_Bone.TabStop = false;
            // 
            // _rbS1
            // 
            _rbS1.AutoSize = true;
            _rbS1.BackColor = Color.White;
            _rbS1.Location = new Point(198, 333);
            _rbS1.Name = "_rbS1";
            _rbS1.Size = new Size(38, 17);
            _rbS1.TabIndex = 56;
            _rbS1.TabStop = true;
            _rbS1.Text = @"S1";
            _rbS1.UseVisualStyleBackColor = false;
            _rbS1.CheckedChanged += WKSelected;
            // 
            // _rbL5
            // 
            _rbL5.AutoSize = true;
            _rbL5.BackColor = Color.White;
            _rbL5.Location = new Point(212, 287);
            _rbL5.Name = "_rbL5";
            _rbL5.Size = new Size(37, 17);
            _rbL5.TabIndex = 55;
            _rbL5.TabStop = true;
            _rbL5.Text = @"L5";
            _rbL5.UseVisualStyleBackColor = false;
            _rbL5.CheckedChanged += WKSelected;
            // 
            // _rbL4
            // 
            _rbL4.AutoSize = true;
            _rbL4.BackColor = Color.White;
            _rbL4.Location = new Point(223, 215);
            _rbL4.Name = "_rbL4";
            _rbL4.Size = new Size(37, 17);
            _rbL4.TabIndex = 54;
            _rbL4.TabStop = true;
            _rbL4.Text = @"L4";
            _rbL4.UseVisualStyleBackColor = false;
            _rbL4.CheckedChanged += WKSelected;
            // 
            // _rbL3
            // 
            _rbL3.AutoSize = true;
            _rbL3.BackColor = Color.White;
            _rbL3.Location = new Point(215, 155);
            _rbL3.Name = "_rbL3";
            _rbL3.Size = new Size(37, 17);
            _rbL3.TabIndex = 53;
            _rbL3.TabStop = true;
            _rbL3.Text = @"L3";
            _rbL3.UseVisualStyleBackColor = false;
            _rbL3.CheckedChanged += WKSelected;
            // 
            // _rbL2
            // 
            _rbL2.AutoSize = true;
            _rbL2.BackColor = Color.White;
            _rbL2.Location = new Point(199, 95);
            _rbL2.Name = "_rbL2";
            _rbL2.Size = new Size(37, 17);
            _rbL2.TabIndex = 52;
            _rbL2.TabStop = true;
            _rbL2.Text = @"L2";
            _rbL2.UseVisualStyleBackColor = false;
            _rbL2.CheckedChanged += WKSelected;
            // 
            // _rbL1
            // 
            _rbL1.AutoSize = true;
            _rbL1.BackColor = Color.White;
            _rbL1.Location = new Point(187, 41);
            _rbL1.Name = "_rbL1";
            _rbL1.Size = new Size(37, 17);
            _rbL1.TabIndex = 51;
            _rbL1.TabStop = true;
            _rbL1.Text = @"L1";
            _rbL1.UseVisualStyleBackColor = false;
            _rbL1.CheckedChanged += WKSelected;
            // 
            // _pbLWS_Bone
            // 
            _pbLWS_Bone.Image = Resources.LWS;
            _pbLWS_Bone.InitialImage = Resources.LWS;
            _pbLWS_Bone.Location = new Point(0, 0);
            _pbLWS_Bone.Name = "_pbLWS_Bone";
            _pbLWS_Bone.Size = new Size(293, 365);
            _pbLWS_Bone.TabIndex = 50;
            _pbLWS_Bone.TabStop = false;
            // 
            // _gbHWS_Bone
            // 
            _gbHWS_Bone.Controls.Add(_rbC7);
            _gbHWS_Bone.Controls.Add(_rbC6);
            _gbHWS_Bone.Controls.Add(_rbC5);
            _gbHWS_Bone.Controls.Add(_rbC4);
            _gbHWS_Bone.Controls.Add(_rbC3);
            _gbHWS_Bone.Controls.Add(_rbC2);
            _gbHWS_Bone.Controls.Add(_rbC1);
            _gbHWS_Bone.Controls.Add(_pbHWS_Bone);
            _gbHWS_Bone.Location = new Point(799, 374);
            _gbHWS_Bone.Name = "_gbHWS_Bone";
            _gbHWS_Bone.Size = new Size(293, 365);
            _gbHWS_Bone.TabIndex = 60;
            _gbHWS_Bone.TabStop = false;
            // 
            // _rbC7
            // 
            _rbC7.AutoSize = true;
            _rbC7.BackColor = Color.White;
            _rbC7.Location = new Point(212, 265);
            _rbC7.Name = "_rbC7";
            _rbC7.Size = new Size(38, 17);
            _rbC7.TabIndex = 63;
            _rbC7.TabStop = true;
            _rbC7.Text = @"C7";
            _rbC7.UseVisualStyleBackColor = false;
            _rbC7.CheckedChanged += WKSelected;
            // 
            // _rbC6
            // 
            _rbC6.AutoSize = true;
            _rbC6.BackColor = Color.White;
            _rbC6.Location = new Point(218, 228);
            _rbC6.Name = "_rbC6";
            _rbC6.Size = new Size(38, 17);
            _rbC6.TabIndex = 62;
            _rbC6.TabStop = true;
            _rbC6.Text = @"C6";
            _rbC6.UseVisualStyleBackColor = false;
            _rbC6.CheckedChanged += WKSelected;
            // 
            // _rbC5
            // 
            _rbC5.AutoSize = true;
            _rbC5.BackColor = Color.White;
            _rbC5.Location = new Point(221, 186);
            _rbC5.Name = "_rbC5";
            _rbC5.Size = new Size(38, 17);
            _rbC5.TabIndex = 61;
            _rbC5.TabStop = true;
            _rbC5.Text = @"C5";
            _rbC5.UseVisualStyleBackColor = false;
            _rbC5.CheckedChanged += WKSelected;
            // 
            // _rbC4
            // 
            _rbC4.AutoSize = true;
            _rbC4.BackColor = Color.White;
            _rbC4.Location = new Point(212, 140);
            _rbC4.Name = "_rbC4";
            _rbC4.Size = new Size(38, 17);
            _rbC4.TabIndex = 60;
            _rbC4.TabStop = true;
            _rbC4.Text = @"C4";
            _rbC4.UseVisualStyleBackColor = false;
            _rbC4.CheckedChanged += WKSelected;
            // 
            // _rbC3
            // 
            _rbC3.AutoSize = true;
            _rbC3.BackColor = Color.White;
            _rbC3.Location = new Point(200, 103);
            _rbC3.Name = "_rbC3";
            _rbC3.Size = new Size(38, 17);
            _rbC3.TabIndex = 59;
            _rbC3.TabStop = true;
            _rbC3.Text = @"C3";
            _rbC3.UseVisualStyleBackColor = false;
            _rbC3.CheckedChanged += WKSelected;
            // 
            // _rbC2
            // 
            _rbC2.AutoSize = true;
            _rbC2.BackColor = Color.White;
            _rbC2.Location = new Point(181, 66);
            _rbC2.Name = "_rbC2";
            _rbC2.Size = new Size(38, 17);
            _rbC2.TabIndex = 58;
            _rbC2.TabStop = true;
            _rbC2.Text = @"C2";
            _rbC2.UseVisualStyleBackColor = false;
            _rbC2.CheckedChanged += WKSelected;
            // 
            // _rbC1
            // 
            _rbC1.AutoSize = true;
            _rbC1.BackColor = Color.White;
            _rbC1.Location = new Point(184, 36);
            _rbC1.Name = "_rbC1";
            _rbC1.Size = new Size(38, 17);
            _rbC1.TabIndex = 57;
            _rbC1.TabStop = true;
            _rbC1.Text = @"C1";
            _rbC1.UseVisualStyleBackColor = false;
            _rbC1.CheckedChanged += WKSelected;
            // 
            // _pbHWS_Bone
            // 
            _pbHWS_Bone.Image = Resources.HWS;
            _pbHWS_Bone.InitialImage = Resources.LWS;
            _pbHWS_Bone.Location = new Point(0, 0);
            _pbHWS_Bone.Name = "_pbHWS_Bone";
            _pbHWS_Bone.Size = new Size(293, 365);
            _pbHWS_Bone.TabIndex = 44;
            _pbHWS_Bone.TabStop = false;
            // 
            // Wirbelsaeule
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_gbHWS_Bone);
            Controls.Add(_gbLWS_Bone);
            Controls.Add(_gbBWS_Bone);
            Controls.Add(_gbBWS_Joint);
            Controls.Add(_gbHWS_Joint);
            Controls.Add(_gbLWS_Joint);
            Controls.Add(_gbAreaSelect);
            Controls.Add(_gbText);
            Name = "Wirbelsaeule";
            Size = new Size(1095, 745);
            _gbAreaSelect.ResumeLayout(false);
            _gbAreaSelect.PerformLayout();
            _gbText.ResumeLayout(false);
            _gbLWS_Joint.ResumeLayout(false);
            _gbLWS_Joint.PerformLayout();
            ((ISupportInitialize)(_pbLWS_Joint)).EndInit();
            _gbHWS_Joint.ResumeLayout(false);
            _gbHWS_Joint.PerformLayout();
            ((ISupportInitialize)(_pbHWS_Joint)).EndInit();
            ((ISupportInitialize)(_pbBWS_Joint)).EndInit();
            _gbBWS_Joint.ResumeLayout(false);
            _gbBWS_Joint.PerformLayout();
            _gbBWS_Bone.ResumeLayout(false);
            _gbBWS_Bone.PerformLayout();
            ((ISupportInitialize)(_pbBWS_Bone)).EndInit();
            _gbLWS_Bone.ResumeLayout(false);
            _gbLWS_Bone.PerformLayout();
            ((ISupportInitialize)(_pbLWS_Bone)).EndInit();
            _gbHWS_Bone.ResumeLayout(false);
            _gbHWS_Bone.PerformLayout();
            ((ISupportInitialize)(_pbHWS_Bone)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
