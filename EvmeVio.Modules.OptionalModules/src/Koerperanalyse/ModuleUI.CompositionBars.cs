/*
 * Turns body-composition values, typed by the user or pushed in from outside, into the coloured
 * bar images beside the module's text boxes, and forwards user-entered values to a watcher. The
 * text-change handlers and the received-data methods all end in RenderCompositionBars. It parses
 * every box into a fresh ModuleData, using -1 for a missing value, fills in missing full-body
 * masses from their counterparts and the stored weight, and then draws each bar or a blank white
 * image. Incoming data is written while _handleEvent is cleared, so filling each box does not
 * trigger a redraw. _externalDataReceived is set so that the single final render does not send
 * that data back to KoerperAnalyseDataWatcher; that render then clears the flag. _weight is shared
 * state that percentage entries and most full-body bars need to be positive.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using log4net;
using EvmeVio.Localization;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.GUI.Controls.Modules;
using System.Drawing.Imaging;
using EvmeVio.Modules.RequiredModules.Koerperdaten;
using EvmeVio.Modules.RequiredModules.Koerperfett;
using EvmeVio.GUI.Workout;
using EvmeVio.Application.DataObjects;

namespace EvmeVio.Modules.OptionalModules.Koerperanalyse
{
	public partial class ModuleUI : ModuleUIBase
	{
		/// <summary>
		/// Rebuilds every bar image from the current text box contents; it keeps no values from one
		/// call to the next except _weight.
		/// </summary>
		private void RenderCompositionBars()
		{
			// Receivers clear _handleEvent while they fill boxes one by one, so renders triggered
			// by those text changes stop here and only the receiver's own final call draws.
			if (!_handleEvent)
				return;

			ModuleData md = new ModuleData();

			// Blank, missing or unparseable boxes come back as -1, so every later check treats a
			// value below zero as absent.
			this.ParseTextBoxAsDouble(ref _tbTBFFM, out md.FullBodyFatFreeMass);
			this.ParseTextBoxAsDouble(ref _tbTBFM, out md.FullBodyFatMass);
			this.ParseTextBoxAsDouble(ref _tbTBMM, out md.FullBodyMuscleMass);
			this.ParseTextBoxAsDouble(ref _tbTBBM, out md.FullBodyBoneMass);
			this.ParseTextBoxAsDouble(ref _tbTBPT, out md.FullBodyProteineMass);
			this.ParseTextBoxAsDouble(ref _tbTBTBW, out md.FullBodyWaterMass);
			this.ParseTextBoxAsDouble(ref _tbTBECW, out md.FullBodyECW);
			this.ParseTextBoxAsDouble(ref _tbTBICW, out md.FullBodyICW);

			this.ParseTextBoxAsDouble(ref _tbVF, out md.VisceralFat);
			// The provider is read from the radio button here rather than from _visceralFatType.
			md.VisceralFatType = this._rbActiveTanita.Checked ? VisceralFatProvider.Tanita : VisceralFatProvider.InBody;

			this.ParseTextBoxAsDouble(ref _tbLAFFM, out md.LeftArmFatFreeMass);
			this.ParseTextBoxAsDouble(ref _tbLAFM, out md.LeftArmFatMass);
			this.ParseTextBoxAsDouble(ref _tbLAFP, out md.LeftArmFatPercent);
			this.ParseTextBoxAsDouble(ref _tbLAMM, out md.LeftArmMuscleMass);

			this.ParseTextBoxAsDouble(ref _tbRAFFM, out md.RightArmFatFreeMass);
			this.ParseTextBoxAsDouble(ref _tbRAFM, out md.RightArmFatMass);
			this.ParseTextBoxAsDouble(ref _tbRAFP, out md.RightArmFatPercent);
			this.ParseTextBoxAsDouble(ref _tbRAMM, out md.RightArmMuscleMass);

			this.ParseTextBoxAsDouble(ref _tbLLFFM, out md.LeftLegFatFreeMass);
			this.ParseTextBoxAsDouble(ref _tbLLFM, out md.LeftLegFatMass);
			this.ParseTextBoxAsDouble(ref _tbLLFP, out md.LeftLegFatPercent);
			this.ParseTextBoxAsDouble(ref _tbLLMM, out md.LeftLegMuscleMass);

			this.ParseTextBoxAsDouble(ref _tbRLFFM, out md.RightLegFatFreeMass);
			this.ParseTextBoxAsDouble(ref _tbRLFM, out md.RightLegFatMass);
			this.ParseTextBoxAsDouble(ref _tbRLFP, out md.RightLegFatPercent);
			this.ParseTextBoxAsDouble(ref _tbRLMM, out md.RightLegMuscleMass);

			this.ParseTextBoxAsDouble(ref _tbTRFFM, out md.TrunkFatFreeMass);
			this.ParseTextBoxAsDouble(ref _tbTRFM, out md.TrunkFatMass);
			this.ParseTextBoxAsDouble(ref _tbTRFP, out md.TrunkFatPercent);
			this.ParseTextBoxAsDouble(ref _tbTRMM, out md.TrunkMuscleMass);

			// None of the bars below uses the phase angles; md only carries them to
			// SendBodyCompositionData.
			this.ParseTextBoxAsDouble(ref this.PA5LA, out md.PhaseAngle5kHzLeftArm);
			this.ParseTextBoxAsDouble(ref this.PA5RA, out md.PhaseAngle5kHzRightArm);
			this.ParseTextBoxAsDouble(ref this.PA5LB, out md.PhaseAngle5kHzLeftLeg);
			this.ParseTextBoxAsDouble(ref this.PA5RB, out md.PhaseAngle5kHzRightLeg);
			this.ParseTextBoxAsDouble(ref this.PA5TR, out md.PhaseAngle5kHzTrunk);
			this.ParseTextBoxAsDouble(ref this.PA5LLLA, out md.PhaseAngle5kHzLeftLeg_LeftArm);
			this.ParseTextBoxAsDouble(ref this.PA5RLLL, out md.PhaseAngle5kHzRightLeg_LeftLeg);
			this.ParseTextBoxAsDouble(ref this.PA50LA, out md.PhaseAngle50kHzLeftArm);
			this.ParseTextBoxAsDouble(ref this.PA50RA, out md.PhaseAngle50kHzRightArm);
			this.ParseTextBoxAsDouble(ref this.PA50LB, out md.PhaseAngle50kHzLeftLeg);
			this.ParseTextBoxAsDouble(ref this.PA50RB, out md.PhaseAngle50kHzRightLeg);
			this.ParseTextBoxAsDouble(ref this.PA50TR, out md.PhaseAngle50kHzTrunk);
			this.ParseTextBoxAsDouble(ref this.PA50LLLA, out md.PhaseAngle50kHzLeftLeg_LeftArm);
			this.ParseTextBoxAsDouble(ref this.PA50RLRA, out md.PhaseAngle50kHzRightLeg_RightArm);
			this.ParseTextBoxAsDouble(ref this.PA50RLLL, out md.PhaseAngle50kHzRightLeg_LeftLeg);
			this.ParseTextBoxAsDouble(ref this.PA250LA, out md.PhaseAngle250kHzLeftArm);
			this.ParseTextBoxAsDouble(ref this.PA250RA, out md.PhaseAngle250kHzRightArm);
			this.ParseTextBoxAsDouble(ref this.PA250LB, out md.PhaseAngle250kHzLeftLeg);
			this.ParseTextBoxAsDouble(ref this.PA250RB, out md.PhaseAngle250kHzRightLeg);
			this.ParseTextBoxAsDouble(ref this.PA250TR, out md.PhaseAngle250kHzTrunk);
			this.ParseTextBoxAsDouble(ref this.PA250LLLA, out md.PhaseAngle250kHzLeftLeg_LeftArm);
			this.ParseTextBoxAsDouble(ref this.PA250RLLL, out md.PhaseAngle250kHzRightLeg_LeftLeg);

			// Fills in missing fat mass, first from weight and percentage, otherwise as weight
			// minus fat-free mass; for example, weight 80 and FFM 60 give FM 20.
			if (md.FullBodyFatMass < 0 && _weight > 0 && md.FullBodyFatPercent > 0)
			{
				md.FullBodyFatMass = _weight * (md.FullBodyFatPercent / 100);
			}
			else if (md.FullBodyFatMass < 0 && md.FullBodyFatFreeMass > 0 && _weight > 0)
			{
				md.FullBodyFatMass = _weight - md.FullBodyFatFreeMass;
			}
			// This runs after the fat-mass step, so a fat mass derived there can be used here;
			// typing weight 80 and FM 20 gives FFM 60.
			if (md.FullBodyFatFreeMass < 0 && md.FullBodyFatMass > 0 && _weight > 0)
			{
				md.FullBodyFatFreeMass = _weight - md.FullBodyFatMass;
			}
			// Worked example: FM 20 and weight 80 give 20 / 80 * 100 = 25 percent.
			if (md.FullBodyFatPercent < 0 && md.FullBodyFatMass > 0 && _weight > 0)
			{
				md.FullBodyFatPercent = md.FullBodyFatMass / _weight * 100;
			}

			// Protein is muscle minus water, and only when the difference is positive; muscle 50
			// and water 40 give protein 10, while water 50 and muscle 40 leave protein at -1.
			if (md.FullBodyProteineMass < 0 && md.FullBodyWaterMass > 0 && md.FullBodyMuscleMass > 0 && md.FullBodyMuscleMass - md.FullBodyWaterMass > 0)
			{
				md.FullBodyProteineMass = md.FullBodyMuscleMass - md.FullBodyWaterMass;
			}
			if (md.FullBodyWaterMass < 0 && md.FullBodyProteineMass > 0 && md.FullBodyMuscleMass > 0 && md.FullBodyMuscleMass - md.FullBodyProteineMass > 0)
			{
				md.FullBodyWaterMass = md.FullBodyMuscleMass - md.FullBodyProteineMass;
			}

			// Extracellular and intracellular water are each total water minus the other; TBW 40
			// and ICW 25 give ECW 15.
			if (md.FullBodyECW < 0 && md.FullBodyICW > 0 && md.FullBodyWaterMass > 0 && md.FullBodyWaterMass - md.FullBodyICW > 0)
			{
				md.FullBodyECW = md.FullBodyWaterMass - md.FullBodyICW;
			}
			if (md.FullBodyICW < 0 && md.FullBodyECW > 0 && md.FullBodyWaterMass > 0 && md.FullBodyWaterMass - md.FullBodyECW > 0)
			{
				md.FullBodyICW = md.FullBodyWaterMass - md.FullBodyECW;
			}

			// Hides every error icon before drawing; each balance flag starts and stays false, so
			// none of them blocks a bar below.
			bool fmFfmBalanceError = _pbErrorTBFM.Visible = _pbErrorTBFFM.Visible = false;
			bool ecwIcwBalanceError = _pbErrorTBICW.Visible = _pbErrorTBECW.Visible = false;
			bool mmBmBalanceError = _pbErrorTBBM.Visible = _pbErrorTBMM.Visible = false;
			_pbErrorTBPT.Visible = _pbErrorTBTBW.Visible = false;
			if (md.FullBodyProteineMass == -1)
				_pbErrorTBPT.Visible = false;
			if (md.FullBodyWaterMass == -1)
				_pbErrorTBTBW.Visible = false;
			bool ptTbwBalanceError = false;

			bool balanceValid = (!fmFfmBalanceError && !ecwIcwBalanceError && !mmBmBalanceError && !ptTbwBalanceError);

			// Only values entered by the user are sent on. Data that just arrived from outside is
			// shown without being passed back to the watcher.
			if (!_externalDataReceived)
			{
				this.SendBodyCompositionData(md);
			}

			this._pictureScaleVisceralFat.Value = ModuleData.GetScaleValueVisceralFat(md.VisceralFat, md.VisceralFatType);
			// The fat / fat-free bar needs a positive weight and both masses present; a zero in
			// either mass still passes this check.
			if (_weight > 0 && !fmFfmBalanceError && md.FullBodyFatMass > -1 && md.FullBodyFatFreeMass > -1)
			{
				_pbFMFFMScale.Image = ModuleData.RenderFBCompositionBar(566, 20, md.FullBodyFatMass, "FM", Color.FromArgb(192, 0, 0),
					md.FullBodyFatFreeMass, "FFM", Color.FromArgb(0, 192, 0), 0, "", Color.White, 8);
			}
			else
			{
				_pbFMFFMScale.Image = ModuleUI.WhiteImage(566, 20);
			}
			// Bone and muscle bar: a grey first segment, then bone and muscle. Without bone mass,
			// the fallback below shows muscle against the rest of the weight.
			if (md.FullBodyBoneMass > 0 && md.FullBodyMuscleMass > 0)
			{
				_pbBMMM.Image = ModuleData.RenderFBCompositionBar(
					566, 20, md.FullBodyFatMass, "",
					EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.GrayLightLight),
					md.FullBodyBoneMass, "BM", Color.FromArgb(192, 192, 128),
					md.FullBodyMuscleMass, "MM", Color.FromArgb(0, 100, 0), 8);
			}
			else if (md.FullBodyMuscleMass > 0 && _weight > 0)
			{
				// Weight 80 and muscle 35 draw a grey 45 beside a 35 muscle segment, with an empty
				// bone slot of 0.
				_pbBMMM.Image = ModuleData.RenderFBCompositionBar(
					566, 20, _weight - md.FullBodyMuscleMass, "",
					EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.GrayLightLight),
					0, "", EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.GrayLightLight),
					md.FullBodyMuscleMass, "MM", Color.LightGreen, 8);
			}
			else
			{
				_pbBMMM.Image = ModuleUI.WhiteImage(566, 20);
			}
			// The grey lead segment is whatever weight is left after protein and water. For
			// example, weight 80, protein 12 and water 45 leave 23.
			if (md.FullBodyProteineMass > 0 && md.FullBodyWaterMass > 0 && _weight > 0)
			{
				_pbPTTBW.Image = ModuleData.RenderFBCompositionBar(566, 20, _weight - md.FullBodyProteineMass - md.FullBodyWaterMass, "",
					EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.GrayLightLight),
					md.FullBodyProteineMass, "Protein", Color.FromArgb(241, 173, 115),
					md.FullBodyWaterMass, "TBW", Color.DarkBlue, 8);
			}
			else if (md.FullBodyWaterMass > 0 && _weight > 0)
			{
				// Without protein, water is shown against the rest of the weight; weight 80 and
				// water 45 leave a grey 35.
				_pbPTTBW.Image = ModuleData.RenderFBCompositionBar(
					566, 20, _weight - md.FullBodyWaterMass, "",
					EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.GrayLightLight),
					0, "", EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.GrayLightLight),
					md.FullBodyWaterMass, "TBW", Color.DarkBlue, 8);
			}
			else
			{
				_pbPTTBW.Image = ModuleUI.WhiteImage(566, 20);
			}
			// Needs both water compartments and a weight; the grey segment is weight minus both,
			// for example 80 - 25 - 15 = 40.
			if (md.FullBodyECW > 0 && md.FullBodyICW > 0 && md.FullBodyECW > 0 && _weight > 0)
			{
				_pbECWICW.Image = ModuleData.RenderFBCompositionBar(
					566, 20,
					_weight - md.FullBodyICW - md.FullBodyECW, "",
					EvmeVio.GUI.Controls.GUITools.GetColor(EvmeVioColors.GrayLightLight),
					md.FullBodyECW, "ECW", Color.FromArgb(0, 100, 250),
					md.FullBodyICW, "ICW", Color.FromArgb(0, 0, 192), 8
				);
			}
			else
			{
				_pbECWICW.Image = ModuleUI.WhiteImage(566, 20);
			}
			// A limb or trunk bar is drawn only when fat, fat-free and muscle mass are all
			// positive; otherwise the 255x19 slot is blanked.
			if (md.LeftArmFatMass > 0 && md.LeftArmFatFreeMass > 0 && md.LeftArmMuscleMass > 0)
			{
				_pbCompLA.Image = ModuleData.RenderCompositionBar(255, 19, md.LeftArmFatMass, md.LeftArmFatFreeMass, md.LeftArmMuscleMass, 8);
			}
			else
			{
				_pbCompLA.Image = ModuleUI.WhiteImage(255, 19);
			}
			if (md.RightArmFatMass > 0 && md.RightArmFatFreeMass > 0 && md.RightArmMuscleMass > 0)
			{
				_pbCompRA.Image = ModuleData.RenderCompositionBar(255, 19, md.RightArmFatMass, md.RightArmFatFreeMass, md.RightArmMuscleMass, 8);
			}
			else
			{
				_pbCompRA.Image = ModuleUI.WhiteImage(255, 19);
			}
			if (md.LeftLegFatMass > 0 && md.LeftLegFatFreeMass > 0 && md.LeftLegMuscleMass > 0)
			{
				_pbCompLL.Image = ModuleData.RenderCompositionBar(255, 19, md.LeftLegFatMass, md.LeftLegFatFreeMass, md.LeftLegMuscleMass, 8);
			}
			else
			{
				_pbCompLL.Image = ModuleUI.WhiteImage(255, 19);
			}
			if (md.RightLegFatMass > 0 && md.RightLegFatFreeMass > 0 && md.RightLegMuscleMass > 0)
			{
				_pbCompRL.Image = ModuleData.RenderCompositionBar(255, 19, md.RightLegFatMass, md.RightLegFatFreeMass, md.RightLegMuscleMass, 8);
			}
			else
			{
				_pbCompRL.Image = ModuleUI.WhiteImage(255, 19);
			}
			if (md.TrunkFatMass > 0 && md.TrunkFatFreeMass > 0 && md.TrunkMuscleMass > 0)
			{
				_pbCompTR.Image = ModuleData.RenderCompositionBar(255, 19, md.TrunkFatMass, md.TrunkFatFreeMass, md.TrunkMuscleMass, 8);
			}
			else
			{
				_pbCompTR.Image = ModuleUI.WhiteImage(255, 19);
			}

			// Clearing the flag here means the next edit made by the user is forwarded to the
			// watcher again.
			if (_externalDataReceived)
			{
				_externalDataReceived = false;
			}
		}

		/// <summary>
		/// Does nothing when no watcher is assigned; otherwise it hands the watcher md converted by
		/// ToBodyfatResult.
		/// </summary>
		private void SendBodyCompositionData(ModuleData md)
		{
			if (KoerperAnalyseDataWatcher != null)
			{
				KoerperAnalyseDataWatcher.OnBodyCompositionDataChanged(md.ToBodyfatResult());
			}
		}

		/// <summary>
		/// Returns a new x-by-y bitmap cleared to white, used wherever a bar has too little data to
		/// draw.
		/// </summary>
		public static Image WhiteImage(int x, int y)
		{
			Bitmap bmp = new Bitmap(x, y);

			using (Graphics g = Graphics.FromImage(bmp))
				g.Clear(Color.White);
			return bmp;
		}

		/// <summary>
		/// Every edit to a composition box causes a full redraw of all bars.
		/// </summary>
		private void TextBoxTextChanged(object sender, EventArgs e)
		{
			this.RenderCompositionBars();
		}

		/// <summary>
		/// Writes the received full-body values into their boxes and then renders once, without
		/// sending them back out.
		/// </summary>
		public void ReceiveBodyCompositionData(BodyCompositionData args)
		{
			_externalDataReceived = true;
			// Suppresses the renders that each FillTextBoxWithDouble call below could trigger
			// through the text-change handlers.
			_handleEvent = false;

			// A positive received weight always wins. Otherwise weight is taken as FFM + FM, but
			// only while _weight is still negative; 55 + 20 gives 75.
			if (args.Weight > 0)
			{
				_weight = args.Weight;
			}
			else if (_weight < 0 && args.FFM_Kg > 0 && args.FM_Kg > 0)
			{
				_weight = args.FFM_Kg + args.FM_Kg;
			}
			FillTextBoxWithDouble(ref this._tbTBFM, args.FM_Kg);
			FillTextBoxWithDouble(ref this._tbTBFFM, args.FFM_Kg);
			FillTextBoxWithDouble(ref this._tbTBECW, args.ECW_Kg);
			FillTextBoxWithDouble(ref this._tbTBICW, args.ICW_Kg);
			FillTextBoxWithDouble(ref this._tbTBTBW, args.TBW_Kg);

			// Re-enables rendering just before the single explicit render, which sees
			// _externalDataReceived and so skips sending.
			_handleEvent = true;

			_externalDataReceived = true;

			RenderCompositionBars();
		}

		public void ReceiveBodyData(KoerperdatenChangedEventArgs dataChangeEventArgs)
		{

			// Only stores the weight; the bars use it at the next render, which this call does not
			// trigger.
			this._weight = dataChangeEventArgs.Weight;
		}

		/// <summary>
		/// Same pattern as ReceiveBodyCompositionData, covering full body, visceral fat, trunk,
		/// limbs and phase angles, with one render at the end.
		/// </summary>
		public void ReceivedCommonCompositionData(EvmeVioBodyCompositionType bodyfatResult)
		{
			_externalDataReceived = true;
			_handleEvent = false;

			// Get weight from received values
			if (bodyfatResult.Weight > 0)
			{
				_weight = bodyfatResult.Weight;
			}
			else if (_weight < 0 && bodyfatResult.LeanBodyMass > 0 && bodyfatResult.BodyFatAbsolute > 0)
			{
				_weight = bodyfatResult.LeanBodyMass + bodyfatResult.BodyFatAbsolute;
			}
			// full body
			FillTextBoxWithDouble(ref this._tbTBFM, bodyfatResult.BodyFatAbsolute);
			FillTextBoxWithDouble(ref this._tbTBFFM, bodyfatResult.LeanBodyMass);
			FillTextBoxWithDouble(ref this._tbTBBM, bodyfatResult.BoneMass);
			FillTextBoxWithDouble(ref this._tbTBECW, bodyfatResult.ExtracellularWaterMass);
			FillTextBoxWithDouble(ref this._tbTBICW, bodyfatResult.IntracellularWaterMass);
			FillTextBoxWithDouble(ref this._tbTBMM, bodyfatResult.MuscleMass);
			FillTextBoxWithDouble(ref this._tbTBPT, bodyfatResult.ProteineMass);
			FillTextBoxWithDouble(ref this._tbTBTBW, bodyfatResult.BodyWaterMass);

			// -1 marks an absent visceral fat value. If both providers are present, InBody runs
			// second, so its unit, value and radio choice are the ones left showing.
			if (bodyfatResult.TanitaLevelVisceralFat != -1)
			{
				this.SwitchToTanitaVisceralFat(bodyfatResult.TanitaLevelVisceralFat);
			}

			if (bodyfatResult.InbodyVisceralFatLevel != -1)
			{
				this.SwitchToInbodyVisceralFat(bodyfatResult.InbodyVisceralFatLevel);
			}

			// trunk
			FillTextBoxWithDouble(ref this._tbTRFM, bodyfatResult.TrunkFatMass);
			FillTextBoxWithDouble(ref this._tbTRFFM, bodyfatResult.TrunkLeanMass);
			FillTextBoxWithDouble(ref this._tbTRMM, bodyfatResult.TrunkMuscleMass);
			FillTextBoxWithDouble(ref this._tbTRFP, bodyfatResult.TrunkFatPercentage);

			// left arm
			FillTextBoxWithDouble(ref this._tbLAFFM, bodyfatResult.LeftArmLeanMass);
			FillTextBoxWithDouble(ref this._tbLAFM, bodyfatResult.LeftArmFatAbsolute);
			FillTextBoxWithDouble(ref this._tbLAMM, bodyfatResult.LeftArmMuscleMass);
			FillTextBoxWithDouble(ref this._tbLAFP, bodyfatResult.LeftArmFatPercentage);

			// right arm
			FillTextBoxWithDouble(ref this._tbRAFFM, bodyfatResult.RightArmLeanMass);
			FillTextBoxWithDouble(ref this._tbRAFM, bodyfatResult.RightArmFatAbsolute);
			FillTextBoxWithDouble(ref this._tbRAMM, bodyfatResult.RightArmMuscleMass);
			FillTextBoxWithDouble(ref this._tbRAFP, bodyfatResult.RightArmFatPercentage);

			// left leg
			FillTextBoxWithDouble(ref this._tbLLFFM, bodyfatResult.LeftLegLeanMass);
			FillTextBoxWithDouble(ref this._tbLLFM, bodyfatResult.LeftLegFatAbsolute);
			FillTextBoxWithDouble(ref this._tbLLMM, bodyfatResult.LeftLegMuscleMass);
			FillTextBoxWithDouble(ref this._tbLLFP, bodyfatResult.LeftLegFatPercentage);

			// right leg
			FillTextBoxWithDouble(ref this._tbRLFFM, bodyfatResult.RightLegLeanMass);
			FillTextBoxWithDouble(ref this._tbRLFM, bodyfatResult.RightLegFatAbsolute);
			FillTextBoxWithDouble(ref this._tbRLMM, bodyfatResult.RightLegMuscleMass);
			FillTextBoxWithDouble(ref this._tbRLFP, bodyfatResult.RightLegFatPercentage);

			// Phase angles go through the same negative-to-blank rule as every other field.
			this.HandlePhaseAngles(bodyfatResult);

			_handleEvent = true;

			_externalDataReceived = true;

			RenderCompositionBars();
		}

		/// <summary>
		/// Fills the phase-angle boxes for 5, 50 and 250 kHz; only the 50 kHz group has a
		/// right-leg-to-right-arm box.
		/// </summary>
		private void HandlePhaseAngles(EvmeVioBodyCompositionType bodyfatResult)
		{
			// 5khz
			FillTextBoxWithDouble(ref this.PA5LA, bodyfatResult.PhaseAngle5khzLA);
			FillTextBoxWithDouble(ref this.PA5RA, bodyfatResult.PhaseAngle5khzRA);
			FillTextBoxWithDouble(ref this.PA5LB, bodyfatResult.PhaseAngle5khzLL);
			FillTextBoxWithDouble(ref this.PA5RB, bodyfatResult.PhaseAngle5khzRL);
			FillTextBoxWithDouble(ref this.PA5TR, bodyfatResult.PhaseAngle5khzTR);
			FillTextBoxWithDouble(ref this.PA5LLLA, bodyfatResult.PhaseAngle5khzLLLA);
			FillTextBoxWithDouble(ref this.PA5RLLL, bodyfatResult.PhaseAngle5khzRLLL);

			// 50khz
			FillTextBoxWithDouble(ref this.PA50LA, bodyfatResult.PhaseAngle50khzLA);
			FillTextBoxWithDouble(ref this.PA50RA, bodyfatResult.PhaseAngle50khzRA);
			FillTextBoxWithDouble(ref this.PA50LB, bodyfatResult.PhaseAngle50khzLL);
			FillTextBoxWithDouble(ref this.PA50RB, bodyfatResult.PhaseAngle50khzRL);
			FillTextBoxWithDouble(ref this.PA50TR, bodyfatResult.PhaseAngle50khzTR);
			FillTextBoxWithDouble(ref this.PA50LLLA, bodyfatResult.PhaseAngle50khzLLLA);
			FillTextBoxWithDouble(ref this.PA50RLLL, bodyfatResult.PhaseAngle50khzRLLL);
			FillTextBoxWithDouble(ref this.PA50RLRA, bodyfatResult.PhaseAngle50khzRLRA);

			// 250khz
			FillTextBoxWithDouble(ref this.PA250LA, bodyfatResult.PhaseAngle250khzLA);
			FillTextBoxWithDouble(ref this.PA250RA, bodyfatResult.PhaseAngle250khzRA);
			FillTextBoxWithDouble(ref this.PA250LB, bodyfatResult.PhaseAngle250khzLL);
			FillTextBoxWithDouble(ref this.PA250RB, bodyfatResult.PhaseAngle250khzRL);
			FillTextBoxWithDouble(ref this.PA250TR, bodyfatResult.PhaseAngle250khzTR);
			FillTextBoxWithDouble(ref this.PA250LLLA, bodyfatResult.PhaseAngle250khzLLLA);
			FillTextBoxWithDouble(ref this.PA250RLLL, bodyfatResult.PhaseAngle250khzRLLL);
		}

		/// <summary>
		/// Puts a received Tanita value on screen with its unit label and locks both provider
		/// radios, so the user cannot relabel it.
		/// </summary>
		private void SwitchToTanitaVisceralFat(double visceralFat)
		{
			_labelVisceralFatUnit.Text = EvmeVio.Localization.Application.Koerperanalyse_VisceralFatUnit;
			FillTextBoxWithDouble(ref this._tbVF, visceralFat);
			this._visceralFatType = VisceralFatProvider.Tanita;
			this._rbActiveTanita.Checked = true;
			// The lock lasts until the visceral fat box is emptied, which is when
			// VisceralFatTextChanged unlocks the radios.
			this._rbActiveInbody.Enabled = this._rbActiveTanita.Enabled = false;
		}

		private void SwitchToInbodyVisceralFat(double visceralFat)
		{
			_labelVisceralFatUnit.Text = EvmeVio.Localization.Application.Koerperanalyse_VisceralFatUnitInbody2;
			FillTextBoxWithDouble(ref this._tbVF, visceralFat);
			this._visceralFatType = VisceralFatProvider.InBody;
			this._rbActiveInbody.Checked = true;
			this._rbActiveInbody.Enabled = this._rbActiveTanita.Enabled = false;
		}

		/// <summary>
		/// A negative value is written as an empty box, which ParseTextBoxAsDouble later reads back
		/// as -1; other values use ToString with the current thread culture.
		/// </summary>
		private static void FillTextBoxWithDouble(ref OskTextBox textBox, double value)
		{
			if (value < 0)
				textBox.Text = "";
			else
				textBox.Text = value.ToString();
		}

		/// <summary>
		/// Yields -1 for an absent or unparseable entry. It returns false only when text was
		/// present but could not be converted, and true otherwise.
		/// </summary>
		private bool ParseTextBoxAsDouble(ref OskTextBox textBox, out double value)
		{
			if (null == textBox)
			{
				value = -1;
				return true;
			}
			// Whitespace-only text counts as empty, so it is absent rather than an error.
			if (string.IsNullOrEmpty(textBox.Text) || textBox.Text.Trim() == string.Empty)
			{
				value = -1;
				return true;
			}
			// Replaces the group separator with the decimal separator. With "." as group and ","
			// as decimal, "72.5" becomes "72,5".
			if (textBox.Text.Contains(LocalizationProperties.CurrentCulture.NumberFormat.NumberGroupSeparator))
			{
				// Assigning Text moves the caret, so the selection position is saved and restored
				// to keep typing in place.
				int selStart = textBox.SelectionStart;

				textBox.Text = textBox.Text.Replace(LocalizationProperties.CurrentCulture.NumberFormat.NumberGroupSeparator, LocalizationProperties.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				textBox.SelectionStart = selStart;
			}
			// Percentage input is converted to kilograms here and written back, so the box then
			// shows a mass.
			if (textBox.Text.Contains("%"))
			{
				// Hack for hidding the % for better usability
				if (textBox == this._tbTBFM || textBox == this._tbTBFFM || textBox == this._tbTBBM || textBox == this._tbTBMM || textBox == this._tbTBPT || textBox == this._tbTBTBW || textBox == this._tbTBECW || textBox == this._tbTBICW)
				{
					// Only the full-body boxes lose the "%". In any other box it stays, so the
					// TryParse below fails and the value becomes -1.
					textBox.Text = textBox.Text.Replace("%", string.Empty);
				}

				// Percentages need a positive weight; without one the entry is treated as
				// unparseable.
				if (!double.TryParse(textBox.Text, out value) || this._weight <= 0)
				{
					value = -1;
					return false;
				}

				// Water compartments are a share of total body water, not of weight. The
				// conversion fails when the TBW box does not parse.
				if (textBox == this._tbTBICW || textBox == this._tbTBECW)
				{
					double totalBodyWater;
					if (!double.TryParse(this._tbTBTBW.Text, out totalBodyWater))
					{
						value = -1;
						return false;
					}
					// Worked example: ICW entered as "60%" with TBW 40 gives 60 / 100 * 40 = 24.
					value = value / 100 * totalBodyWater;
				}
				else
				{
					// Worked example: FM entered as "25%" with weight 80 gives 25 / 100 * 80 = 20.
					value = value / 100 * _weight;
				}
				FillTextBoxWithDouble(ref textBox, value);
			}
			else if (!double.TryParse(textBox.Text, out value))
			{
				value = -1;
				return false;
			}

			// An entry of exactly -1 is wiped from the box, because -1 is the marker for a missing
			// value.
			if (value == -1)
			{
				textBox.Text = "";
			}

			return true;
		}

		/// <summary>
		/// Receives the user-entered composition from SendBodyCompositionData; it may be left null.
		/// </summary>
		public KoerperanalyseDataWatcher KoerperAnalyseDataWatcher { get; set; }

		/// <summary>
		/// Forwards the control's focus events to the base class handlers.
		/// </summary>
		private void OnGotFocus(object sender, EventArgs e)
		{
			base.OnGotFocus(e);
		}

		private void OnLostFocus(object sender, EventArgs e)
		{
			base.OnLostFocus(e);
		}

		/// <summary>
		/// Keeps _visceralFatType in step with the radio choice when the user switches provider.
		/// </summary>
		private void _rbTanitaInbody_CheckedChanged(object sender, EventArgs e)
		{
			this._visceralFatType = this._rbActiveTanita.Checked ? VisceralFatProvider.Tanita : VisceralFatProvider.InBody;
		}

		private void VisceralFatTextChanged(object sender, EventArgs e)
		{
			// Emptying the box removes the provider lock set by the Switch methods.
			if (this._tbVF.Text.Trim() == string.Empty)
			{
				this._rbActiveInbody.Enabled = this._rbActiveTanita.Enabled = true;
			}

			RenderCompositionBars();
		}

		/// <summary>
		/// Disposes designer components before the base cleanup.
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
