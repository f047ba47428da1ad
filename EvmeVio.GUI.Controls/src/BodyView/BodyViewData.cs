using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using log4net;
using EvmeVio.Application;
using EvmeVio.Application.Broker;
using EvmeVio.Application.Configuration;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.BodyView
{
    /// <summary>
    /// contains the graphical as well as the numeric data for the BodyView control and defines a way to merge alpha maps with the body map
    /// </summary>
    public class BodyViewData
    {
        /// <summary>
        /// available types of overlay maps, each representing a different measurement method
        /// </summary>
        public enum OverlayType
        {
            /// <summary>
            /// overlay map for Power measurement
            /// </summary>
            Power,

            /// <summary>
            /// overlay map for Flex measurement
            /// </summary>
            Flex,

            /// <summary>
            /// overlay map for Functional Movement Screen
            /// </summary>
            FMS
        }
        //graphic elements
        private String _betablocker = "";
        /// <summary>
        /// The original body images are restored from resources by the Background getters whenever
        /// they are found null or disposed.
        /// </summary>
        private Image _origImageFemale;
        private Image _origImageMale;

        //non-graphical data
        private readonly Dictionary<string, RemarkInfo> _remarks;
        /// <summary>
        /// Keyed by diagnosis name; SetValue overwrites an existing entry instead of adding a
        /// duplicate.
        /// </summary>
        private readonly Dictionary<string, string> _values;
        private String _medikamente = "";
        private int _constitutionType;

        //overlay maps
        private Image[] _overlaysFMS;
        private Image[] _overlaysFlex;
        private Image[] _overlaysPower;

        /// <summary>
        /// creates a new BodyViewData instance
        /// </summary>
        public BodyViewData()
        {
            // All three merged flags start false and are only ever set to true by MergeMap; Reset
            // clears remarks, values and layers but leaves these flags as they are.
            FlexLayerMerged = false;
            PowerLayerMerged = false;
            FMSLayerMerged = false;

            this._values = new Dictionary<string, string>();
            this._remarks = new Dictionary<string, RemarkInfo>();

            _origImageMale = Resources.KoerperschemaAthleticM;
            _origImageFemale = Resources.koerperschemaFemale;

            // Overlays are sized from the background images, so the images must be assigned before
            // this call.
            CreateOverlays();
        }

        /// <summary>
        /// gets the dictionary containing all remarks and marks for the entire body view
        /// </summary>
        public Dictionary<string, RemarkInfo> Remarks
        {
            get { return this._remarks; }
        }

        /// <summary>
        /// gets the current background image for the male body
        /// </summary>
        public Image BackgroundMale
        {
            get
            {
                // Resources can hand out images that get disposed elsewhere; reloading here keeps
                // Width and Height readable in CreateOverlays.
                if (ApplicationHelperTools.ImageIsNUllOrDisposed(this._origImageMale))
                {
                    this._origImageMale = Resources.KoerperschemaAthleticM;
                }
                return this._origImageMale;
            }
        }

        /// <summary>
        /// gets the current background image for the female body
        /// </summary>
        public Image BackgroundFemale
        {
            get
            {
                if (ApplicationHelperTools.ImageIsNUllOrDisposed(this._origImageFemale))
                {
                    this._origImageFemale = Resources.koerperschemaFemale;
                }
                return this._origImageFemale;
            }
        }

        /// <summary>
        /// gets a value indicating whether the power layer contains elements which are not completely transparent
        /// </summary>
        internal bool PowerLayerMerged { get; private set; }

        /// <summary>
        /// gets a value indicating whether the flex layer contains elements which are not completely transparent
        /// </summary>
        internal bool FlexLayerMerged { get; private set; }

        /// <summary>
        /// gets a value indicating whether the Functional Movement Screen layer contains elements which are not completely transparent
        /// </summary>
        internal bool FMSLayerMerged { get; private set; }

        /// <summary>
        /// gets a value indicating whether any maps with a global effect have been merged
        /// </summary>
        internal bool HasGloballyEffectedLayers { get; private set; }

        /// <summary>
        /// gets the dictionary containing the values for a diagnosis
        /// </summary>
        public Dictionary<string, string> Values
        {
            get { return this._values; }
        }

        /// <summary>
        /// gets a value indicating which medication the customer is currently receiving.
        /// </summary>
        /// <value>A String value of the name of the prescribed medication and a value in mg or an empty String if the customer is not receiving any medication that might have an influence on the measurements.</value>
        public String Medikamente
        {
            get { return this._medikamente; }
        }

        /// <summary>
        /// gets a value indicating which beta blocker the customer is currently prescribed.
        /// </summary>
        /// <value>A String value of the name of the prescribed beta blocker or an empty String if the customer is not receiving any beta blockers.</value>
        public String Betablocker
        {
            get { return this._betablocker; }
        }

        /// <summary>
        /// gets a value indicating the body constitution type of the customer.
        /// 0 = normal
        /// 1 = athletic
        /// 2 = adipose
        /// </summary>
        internal int ConstitutionType
        {
            get { return this._constitutionType; }
        }

        /// <summary>
        /// gets the overlay map for the desired overlay type
        /// </summary>
        /// <param name="type">the type of the overlay. make sure that there is an overlay provided by the module for this type</param>
        /// <returns>the overlay layers of the given type, or null for an unknown type</returns>
        public Image[] GetOverlays(OverlayType type)
        {
            // An unknown type yields null, and Render then fails when it iterates over the result.
            if (type == OverlayType.Flex) return this._overlaysFlex;
            if (type == OverlayType.Power) return this._overlaysPower;
            if (type == OverlayType.FMS) return this._overlaysFMS;
            return null;
        }

        /// <summary>
        /// resets the body view control
        /// </summary>
        public void Reset()
        {
            this._remarks.Clear();
            this._values.Clear();
            // Reset builds fresh, fully transparent layers, with the layer count read again from
            // the configuration and the size taken from the current customer's gender.
            CreateOverlays();
        }

        /// <summary>
        /// sets a diagnostic value
        /// </summary>
        /// <param name="name">the diagnosis name</param>
        /// <param name="value">the diagnosis value</param>
        public void SetValue(String name, String value)
        {
            if (_values.ContainsKey(name))
            {
                this._values[name] = value;
            }
            else
            {
                this._values.Add(name, value);
            }
            // Every change to a value refreshes the summary at once, so this needs a live UI
            // instance.
            EvmeVioUI.Instance.SummaryController.Refresh();
        }

        /// <summary>
        /// Creates the transparent 32bit overlay
        /// layers for every overlay type
        /// </summary>
        private void CreateOverlays()
        {
            // The keys "strength", "flex" and "fms" must match the LayerType entries in the
            // configuration; a missing entry falls back to 4 layers.
            int countPowerLayer = GetLayerCount("strength");
            int countFlexLayer = GetLayerCount("flex");
            int countFMSLayer = GetLayerCount("fms");

            this._overlaysPower = new Image[countPowerLayer];
            for (int i = 0; i < this._overlaysPower.Length; i++)
            {
                // Without a current customer the male size is used; gender 0 counts as male and
                // any other value as female.
                if (ModuleBroker.Instance.CurrentCustomer != null)
                {
                    if (ModuleBroker.Instance.CurrentCustomer.Gender == 0)
                        this._overlaysPower[i] = new Bitmap(BackgroundMale.Width, BackgroundMale.Height, PixelFormat.Format32bppArgb);
                    else
                        this._overlaysPower[i] = new Bitmap(BackgroundFemale.Width, BackgroundFemale.Height, PixelFormat.Format32bppArgb);
                }
                else
                {
                    this._overlaysPower[i] = new Bitmap(BackgroundMale.Width, BackgroundMale.Height, PixelFormat.Format32bppArgb);
                }
                // A new Bitmap is cleared explicitly so that every pixel is fully transparent ARGB
                // before any merge.
                Graphics g = Graphics.FromImage(this._overlaysPower[i]);
                g.Clear(Color.Transparent);
                g.Dispose();
            }

            this._overlaysFlex = new Image[countFlexLayer];
            for (int i = 0; i < this._overlaysFlex.Length; i++)
            {
                if (ModuleBroker.Instance.CurrentCustomer != null)
                {
                    if (ModuleBroker.Instance.CurrentCustomer.Gender == 0)
                        this._overlaysFlex[i] = new Bitmap(BackgroundMale.Width, BackgroundMale.Height, PixelFormat.Format32bppArgb);
                    else
                        this._overlaysFlex[i] = new Bitmap(BackgroundFemale.Width, BackgroundFemale.Height, PixelFormat.Format32bppArgb);
                }
                else
                {
                    this._overlaysFlex[i] = new Bitmap(BackgroundMale.Width, BackgroundMale.Height, PixelFormat.Format32bppArgb);
                }

                Graphics g = Graphics.FromImage(this._overlaysFlex[i]);
                g.Clear(Color.Transparent);
                g.Dispose();
            }

            this._overlaysFMS = new Image[countFMSLayer];
            for (int i = 0; i < this._overlaysFMS.Length; i++)
            {
                if (ModuleBroker.Instance.CurrentCustomer != null)
                {
                    if (ModuleBroker.Instance.CurrentCustomer.Gender == 0)
                        this._overlaysFMS[i] = new Bitmap(BackgroundMale.Width, BackgroundMale.Height, PixelFormat.Format32bppArgb);
                    else
                        this._overlaysFMS[i] = new Bitmap(BackgroundFemale.Width, BackgroundFemale.Height, PixelFormat.Format32bppArgb);
                }
                else
                {
                    this._overlaysFMS[i] = new Bitmap(BackgroundMale.Width, BackgroundMale.Height, PixelFormat.Format32bppArgb);
                }

                Graphics g = Graphics.FromImage(this._overlaysFMS[i]);
                g.Clear(Color.Transparent);
                g.Dispose();
            }
        }

        private static int GetLayerCount(string overlayType)
        {
            foreach (BodyViewLayerCountConfiguration count in EvmeVioApplication.Instance.Configuration.CommonConfig.BodyViewLayerCount)
            {
                if (count.LayerType == overlayType)
                {
                    return count.Layer;
                }
            }

            // This is the default layer count when the configuration has no entry for the type.
            return 4;
        }

        /// <summary>
        /// merges a transparent alpha map image with one of the overlay maps. transparent maps are removed.
        /// </summary>
        /// <param name="alphaMap">the semi-transparent alpha map to merge from</param>
        /// <param name="color">the color which will represent the highest value of the measurement</param>
        /// <param name="type">the type of the overlay the alpha map will be merged with.</param>
        /// <param name="layer">the index of the overlay layer to merge into</param>
        /// <param name="hasGlobalEffect">whether the map has a global effect; such maps do not mark the layer type as merged</param>
        public void MergeMap(Image alphaMap, Color color, OverlayType type, Int32 layer, Boolean hasGlobalEffect = false)
        {
            // A transparent color or a map with global effect does not count as visible content
            // for the layer type.
            if (type == OverlayType.Power && color != Color.Transparent && !hasGlobalEffect)
            {
                this.PowerLayerMerged = true;
            }
            if (type == OverlayType.Flex && color != Color.Transparent && !hasGlobalEffect)
            {
                this.FlexLayerMerged = true;
            }
            if (type == OverlayType.FMS && color != Color.Transparent && !hasGlobalEffect)
            {
                this.FMSLayerMerged = true;
            }
            if (hasGlobalEffect)
            {
                HasGloballyEffectedLayers = true;
            }

            Image[] images = type == OverlayType.Flex ? this._overlaysFlex : type == OverlayType.Power ? this._overlaysPower : this._overlaysFMS;
            // The layer index is not range-checked, so an index outside the configured layer count
            // throws here, before the try blocks.
            Bitmap destImg = (Bitmap) images[layer];
            try
            {
                // Reading Width or Height of a disposed image throws, so the catch below also
                // treats a disposed map as nothing to merge.
                if (alphaMap == null || destImg == null || alphaMap.Width <= 0 || alphaMap.Height <= 0 || destImg.Width <= 0 || destImg.Height <= 0)
                {
                    return;
                }
            }
            catch
            {
                return;
            }
            BitmapData alphaBitmapData = null;
            BitmapData layerBitmapData = null;

            try
            {
                alphaBitmapData = ((Bitmap) alphaMap).LockBits(new Rectangle(0, 0, alphaMap.Width, alphaMap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                layerBitmapData = destImg.LockBits(new Rectangle(0, 0, destImg.Width, destImg.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                byte[] alphaData = new byte[alphaBitmapData.Width*alphaBitmapData.Height*4];
                // Each buffer is sized from its own bitmap and only the overlapping area is merged;
                // the stride is assumed to be width times 4 with no row padding. For example, a
                // 300x500 map gives 600000 bytes.
                byte[] layerData = new byte[layerBitmapData.Width*layerBitmapData.Height*4];
                int mergeWidth = Math.Min(alphaBitmapData.Width, layerBitmapData.Width);
                int mergeHeight = Math.Min(alphaBitmapData.Height, layerBitmapData.Height);
                Marshal.Copy(alphaBitmapData.Scan0, alphaData, 0, alphaData.Length);
                Marshal.Copy(layerBitmapData.Scan0, layerData, 0, layerData.Length);
                // The pivot is the HSL brightness of the color scaled to 0..255; for example, pure
                // red has brightness 0.5, which gives a pivot of 127.
                byte colorPivot = (byte) (color.GetBrightness()*255);
                for (int p = 0; p < mergeWidth*mergeHeight; p++)
                {
                    int i = ((p/mergeWidth)*layerBitmapData.Width + p%mergeWidth)*4;
                    int a = ((p/mergeWidth)*alphaBitmapData.Width + p%mergeWidth)*4;
                    // Pixels whose alpha in the map is 0 leave the layer untouched, so earlier
                    // merges remain wherever the map is empty.
                    if (alphaData[a + 3] > 0)
                    {
                        // A fully transparent color erases the layer pixel (alpha 0, white)
                        // wherever the map has content.
                        if (color.A == 0)
                        {
                            layerData[i + 3] = 0;
                            // The byte order is B, G, R, A, as in Format32bppArgb on little-endian
                            // memory.
                            layerData[i + 2] = 255;
                            layerData[i + 1] = 255;
                            layerData[i] = 255;
                        }
                        else
                        {
                            // This is the mean of the map pixel's channels; the map's alpha is
                            // copied to the layer unchanged.
                            byte targetGrey = (byte) ((alphaData[a] + alphaData[a + 1] + alphaData[a + 2])/3f);
                            layerData[i + 3] = alphaData[a + 3];
                            ColoriseRGBPointered(color, ref layerData[i + 2], ref layerData[i + 1], ref layerData[i], targetGrey, colorPivot);
                        }
                    }
                }
                Marshal.Copy(layerData, 0, layerBitmapData.Scan0, layerData.Length);
                // The layer is unlocked before the map, and each field is set to null so that the
                // finally block does not unlock it a second time.
                destImg.UnlockBits(layerBitmapData);
                layerBitmapData = null;
                ((Bitmap) alphaMap).UnlockBits(alphaBitmapData); 
                alphaBitmapData = null;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof (BodyViewData)).Error(ex);
            }
            finally
            {
                try
                {
                    if (layerBitmapData != null) destImg.UnlockBits(layerBitmapData);
                    if (alphaBitmapData != null) ((Bitmap)alphaMap).UnlockBits(alphaBitmapData);
                }
                catch { }
            }
        }

        /// <summary>
        /// This maps targetGrey onto a gradient that runs from black through the color at the pivot
        /// to white. For example, with the color (200,0,0), pivot 127 and grey 191, the factor is
        /// 0.5 and r becomes 227.
        /// </summary>
        private void ColoriseRGBPointered(Color color, ref byte r, ref byte g, ref byte b, byte targetGrey, byte colorPivot)
        {
            // These early assignments are overwritten by the branch below, which always runs.
            if (targetGrey == 0 || colorPivot == 0)
                r = g = b = 0;
            if (colorPivot == 255)
                r = g = b = 255;

            var difference = targetGrey - colorPivot;

            if (targetGrey > colorPivot)
            {
                float factor = (float) difference/(255 - colorPivot);
                r = (Byte) (color.R + (255 - color.R)*factor);
                g = (Byte) (color.G + (255 - color.G)*factor);
                b = (Byte) (color.B + (255 - color.B)*factor);
            }

            else
            {
                // Below the pivot the color is scaled down linearly; with grey 63 and pivot 127
                // the factor is about 0.5.
                float factor = 1 + difference/(float) colorPivot;
                r = (Byte) (color.R*factor);
                g = (Byte) (color.G*factor);
                b = (Byte) (color.B*factor);
            }
        }

        /// <summary>
        /// This is the integer counterpart of ColoriseRGBPointered; a pivot of 0 or 255 is handled
        /// first, so it cannot divide by zero.
        /// </summary>
        private static byte ColoriseGrey(short channelValue, short targetGrey, short colorPivot)
        {
            if (targetGrey == 0)
                return 0;

            if (colorPivot == 0)
                return 0;

            if (colorPivot == 255)
                return 255;

            if (targetGrey > colorPivot)
                return (byte) (channelValue + (255 - channelValue)*(targetGrey - colorPivot)/(255 - colorPivot));

            return (byte) (channelValue - channelValue*(colorPivot - targetGrey)/colorPivot);
        }

        /// <summary>
        /// gets the remarks within a specified region of the body
        /// </summary>
        /// <param name="region">the requested region</param>
        /// <returns>the remark information for the specified region</returns>
        public RemarkInfo[] GetRemarks(RemarkRegion region)
        {
            var info = new List<RemarkInfo>();
            // The result follows the dictionary's enumeration order, not any sort order.
            foreach (String id in this._remarks.Keys)
            {
                RemarkInfo ri = this._remarks[id];
                if (ri.Region == region)
                {
                    info.Add(ri);
                }
            }
            return info.ToArray();
        }

        /// <summary>
        /// sets medication infos for the current customer
        /// </summary>
        /// <param name="medikamente">the medications prescribed</param>
        /// <param name="betablocker">the beta blocker prescribed</param>
        public void SetMedikamente(String medikamente, String betablocker)
        {
            this._medikamente = medikamente;
            this._betablocker = betablocker;
        }

        /// <summary>
        /// delete a remark
        /// </summary>
        /// <param name="id">the remark identifyer</param>
        public void DeleteSummaryData(String id)
        {
            // Passing a null text and description removes the remark if it exists and otherwise
            // does nothing; the region argument is ignored.
            SetSummaryData(id, RemarkRegion.Allgemein, null, null);
        }

        /// <summary>
        /// set a remark
        /// </summary>
        /// <param name="id">the remark identifier</param>
        /// <param name="region">the body region of the remark</param>
        /// <param name="text">the remark text</param>
        /// <param name="description">the remark description</param>
        public void SetSummaryData(String id, RemarkRegion region, String text, String description)
        {
            // A remark whose text and description are both null or empty is deleted instead of
            // stored.
            if (this._remarks.ContainsKey(id) && (text == null || text == String.Empty) && (description == null || description == String.Empty))
            {
                this._remarks.Remove(id);
            }
            else if (text != null || description != null)
            {
                // A new remark is stored only when at least one of the two strings is non-empty. A
                // null paired with an empty string still passes this test, so such a remark is
                // stored when the id is new.
                if (text != String.Empty || description != String.Empty)
                {
                    var ri = new RemarkInfo();
                    ri.Region = region;
                    ri.Text = text;
                    ri.Desciption = description;
                    // An existing id is replaced with a new RemarkInfo, which moves the remark to
                    // the given region.
                    if (this._remarks.ContainsKey(id))
                    {
                        this._remarks[id] = ri;
                    }
                    else
                    {
                        this._remarks.Add(id, ri);
                    }
                }
            }
        }

        /// <summary>
        /// sets the body constitution type of the customer
        /// </summary>
        /// <param name="constitutionType">the constitution type
        /// 0 = normal
        /// 1 = athletic
        /// 2 = adipose
        /// </param>
        public void SetConstitutionType(int constitutionType)
        {
            // The value is not checked; anything other than 1 or 2 renders the normal body.
            _constitutionType = constitutionType;
        }
    }
}
