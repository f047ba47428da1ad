/*
 * A WinForms control that edits one exercise: its name, number, description, level, category and
 * picture. Assigning ExerciseInfo fills the fields and loads the stored picture through
 * WorkoutManager's factory. Reading ExerciseInfo writes the current field values back into that
 * same object, or into a new user-defined one, and returns it. Picture changes go through the
 * Image and Thumb setters, while Original keeps the loaded source image that both optimize buttons
 * rework. CheckData works as a submit check and cancels the submit while the name, picture or
 * category is missing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.Globalization;
using EvmeVio.Application.Tools.Imaging;
using EvmeVio.Application.Workout;
using EvmeVio.Application.Workout.Exercises;
using EvmeVio.GUI.Controls;
using EvmeVio.GUI.Controls.TouchControls;
using EvmeVio.Localization;
using EvmeVio.GUI.Workout.Properties;
using System.ComponentModel;

namespace EvmeVio.GUI.Workout.Configuration
{
    public class ExerciseEditor : UserControl
    {
        private Image _image;
        private ExerciseInfo _info;
        /// <summary>
        /// Group index of the chosen category; -1 means none is chosen, and CheckData reports the
        /// category as missing while it stays -1.
        /// </summary>
        private int _category = -1;

        private bool _internalExercise;
        private Image _thumb;
        /// <summary>
        /// Category type string; it stays null until ExerciseInfo is assigned or a category is
        /// picked, and CheckData requires it to be non-null.
        /// </summary>
        private string _type;

        private IContainer components;
        private OskTextBox _textName;
        private Label _labelName;
        private Label _labelDecription;
        private OskTextBox _textDescription;
        private Label _labelCategory;
        private OskTextBox _textCategory;
        private Button _buttonSelectCategory;
        private PictureBox _exerciseImage;
        private Label label1;
        private Button _buttonLoadImage;
        private Label _labelLevel;
        private ComboBox _comboLevel;
        private Label _labelNumber;
        private OskTextBox _textBoxNumber;
        private OpenFileDialog _openImageDlg;
        private ImageInfo _imageInfo;
        private Button _buttonEdit;
        private Button _buttonEditCut;

        public ExerciseEditor()
        {
            InitializeComponent();

            // The item order matters: the index is stored as ExerciseInfo.Level and also picks the
            // icon in _comboLevel_DrawItem.
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Beginner);
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Advanced);
            _comboLevel.Items.Add(SystemStrings.ExerciseLevelEnum_Pro);

            _comboLevel.ItemHeight = 25;
            _comboLevel.SelectedIndex = 0;

            _labelDecription.Text = Localization.Application.ExerciseEditor_Description;
            _labelName.Text = Common.Name;
            _labelDecription.Text = Localization.Application.ExerciseEditor_Description;
            _labelCategory.Text = Common.Category;

            label1.Text = Localization.Application.ExerciseEditor_ExerciseImage;

            _labelLevel.Text = Localization.Application.ExerciseEditor_ExerciseLevel;
            _labelNumber.Text = Localization.Application.ExerciseEditor_ExerciseNumber;

            // Replaces the designer's fixed filter string with the localized one.
            _openImageDlg.Filter = Localization.Application.ExerciseEditor_ExerciseImageFileFilterString;

            _buttonEditCut.Text = Localization.Application.ExerciseEditor_ImageCutButton;
            _buttonEdit.Text = Localization.Application.ExerciseEditor_OptimizeImageButton;

            _buttonLoadImage.Text = Localization.Application.ExerciseEditor_GetImageButton;

            _buttonSelectCategory.Text = Localization.Application.ExerciseEditor_SelectCategoryButton;
        }

        [Browsable(false)]
        public bool InternalExercise
        {
            get
            {
                return _internalExercise;
            }
            set
            {
                _internalExercise = value;

                // The chained assignment gives all four controls the same value, so an internal
                // exercise can show its picture but cannot load or rework it.
                _buttonEdit.Visible =
                    _buttonEditCut.Visible =
                    _buttonLoadImage.Visible = _imageInfo.Visible = !_internalExercise;
            }
        }

        [Browsable(false)]
        public Image Original { get; set; }

        [Browsable(false)]
        public Image Thumb
        {
            get { return _thumb; }
            // A null value falls back to the placeholder thumbnail, so after any assignment the
            // getter returns an image.
            set { 
                _thumb = value;
                if (value == null)
                {
                    _thumb = Resources.NoImage_thumb;
                }
            }
        }

        [Browsable(false)]
        public Image Panorama { get; set; }

        [Browsable(false)]
        public string Category
        {
            get { return _textCategory.Text; }
            set { _textCategory.Text = value; }
        }

        [Browsable(false)]
        public Image Image
        {
            get
            {
                return _image;
            }
            set
            {
                // A null value disables optimizing and shows the placeholder, but it leaves Thumb
                // and _imageInfo as they were. A non-null value makes a 150-pixel preview and
                // overwrites Thumb with a 100-pixel thumbnail.
                _image = value;
                if (value == null)
                {
                    _buttonEdit.Enabled = false;
                    _exerciseImage.Image = Resources.NoImage;
                }
                else
                {
                    _buttonEdit.Enabled = true;
                    _imageInfo.Image = value;                    
                    _exerciseImage.Image = ImageTools.CreateThumbnail(_image, 150);
                    Thumb = ImageTools.CreateThumbnail(_image, 100);
                }

                _exerciseImage.Refresh();
            }
        }

        [Browsable(false)]
        public ExerciseInfo ExerciseInfo
        {
            get
            {
                // The object is created on first read only when none was assigned; later reads
                // reuse and overwrite that same object.
                if (_info == null)
                {
                    _info = CreateInfo();
                }
                _info.Name = _textName.Text;
                _info.Level = _comboLevel.SelectedIndex;
                _info.Number = _textBoxNumber.Text;
                // The text box uses CRLF line breaks, but the stored text uses LF; the setter
                // converts back, so "a\r\nb" is stored as "a\nb".
                _info.Description = _textDescription.Text.Replace("\r\n","\n");

                // Each read replaces Groups with exactly one entry, so any extra groups on a
                // loaded exercise are dropped. An unset _type and _category are stored as null and
                // -1.
                _info.Groups = new[]
                               {
                                   new Indication
                                   {
                                       Category = _type,
                                       Group = _category
                                   }
                               };
                return _info;
            }
            set
            {
                // Assigning null only forgets the object; the fields keep their text, and the next
                // read builds a new exercise from them.
                _info = value;
                if (_info == null)
                {
                    return;
                }
                _textName.Text = _info.Name;
                // The level must be 0 to 2, the combo's item range; other values make the setter
                // throw ArgumentOutOfRangeException.
                _comboLevel.SelectedIndex = _info.Level;
                _textBoxNumber.Text = _info.Number;
                _textDescription.Text = _info.Description.Replace("\n","\r\n");

                // With no groups, the type defaults to "strength" but the group stays -1, so
                // CheckData still asks for a category.
                _type = _info.Groups.Length > 0 ? _info.Groups[0].Category : "strength";
                _category = _info.Groups.Length > 0 ? _info.Groups[0].Group : -1;

                Image storedImage = WorkoutManager.Instance.Factory.GetImage(_info);
                if (storedImage != null)
                {
                    // The stored image is copied into a new bitmap at 300 dpi. The copy becomes
                    // both Image and Original, so the optimize buttons work on it.
                    Bitmap image = new Bitmap(storedImage);
                    image.SetResolution(300, 300);
                    Image = image;
                    Original = image;
                }
                else
                {
                    // The placeholder goes through the Image setter, which enables optimizing and
                    // thumbnails it; Thumb is then reset to the placeholder thumbnail. Original is
                    // left unchanged, so a new editor still reports a missing picture.
                    _exerciseImage.Image = Image = Resources.NoImage;
                    Thumb = Resources.NoImage_thumb;
                }
            }
        }

        /// <summary>
        /// Builds a new user-defined exercise with a fresh id, no contraindications and the pool
        /// name from the UI dictionary.
        /// </summary>
        private static ExerciseInfo CreateInfo()
        {
            return new ExerciseInfo
                       {
                           Id = EvmeVio.Application.ApplicationHelperTools.CreateId(),
                           BothSided = true,
                           Contraindications = new PrideVo.EvmeVio.Vorerkrankungen.Data.Contraindication[0],
                           PoolName = GlobalizationManager.Instance.GetString("workout", DictionaryType.UI, "userpool.name"),
                           Name = "",
                           UserDefined = true,
                       };
        }

        /// <summary>
        /// Shows the category tree in a 400 by 600 modal dialog; any result other than OK leaves
        /// the fields unchanged.
        /// </summary>
        private void ButtonSelectCategoryClick(object sender, EventArgs e)
        {
            CategorySelection selection = new CategorySelection
                                              {
                Dock = DockStyle.Fill
            };

            selection.CreateTree();

            if (EvmeVioUI.Instance.ShowDialog(selection, 
                selection.ValidateData,
                Common.Category, 400, 600, false) != DialogResult.OK)
            {
                return;
            }

            string text = "";
            // The display text is "<set name> / <category name>", for example "Strength / Legs",
            // while _category and _type hold the values CheckData tests.
            text += WorkoutManager.Instance.GetSetConfiguration(selection.CategoryType).GetSetName();
            text += " / " + selection.CategoryName;
            _textCategory.Text = text;
            _category = selection.Category;
            _type = selection.CategoryType;
        
        }

        /// <summary>
        /// The file is opened read-only and decoded, then passed to ResizeAndFlipImage with 2000 by
        /// 2000 limits. Opening the file is outside the try, so an error at that step is not caught
        /// here.
        /// </summary>
        private void ButtonLoadImageClick(object sender, EventArgs e)
        {
            if (_openImageDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Image image;
            using (FileStream fileStream = new FileStream(_openImageDlg.FileName, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    image = ImageTools.ResizeAndFlipImage(Image.FromStream(fileStream, true), false, true, 2000, 2000);
                }
                catch
                {
                    // A decode or resize failure gives the placeholder image, which then also
                    // becomes Original.
                    image = Resources.NoImage;
                }
            }
            // Original is set first; the Thumb line then recomputes the thumbnail the Image setter
            // already made.
            Original = image;
            Image = image;
            Thumb = ImageTools.CreateThumbnail(image, 100);
        }

        private void _comboLevel_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            // Any index other than 1 or 2 gets the index-0 icon.
            Image image = Resources.Hantel_grün;
            switch (e.Index)
            {
                case 0:
                    image = Resources.Hantel_grün;
                    break;
                case 1:
                    image = Resources.Hantel_gelb;
                    break;
                case 2:
                    image = Resources.Hantel_rot;
                    break;
            }
            // Centers the icon vertically: with a 25-pixel row and a 16-pixel icon, Y = Bounds.Y +
            // 12 - 8 = Bounds.Y + 4. The text starts 20 pixels to the right.
            e.Graphics.DrawImage(image, e.Bounds.X, e.Bounds.Y + e.Bounds.Height /2 - image.Height /2);
            e.Graphics.DrawString(_comboLevel.Items[e.Index].ToString(), _comboLevel.Font, new SolidBrush(_comboLevel.ForeColor), e.Bounds.X + 20, e.Bounds.Y + e.Bounds.Height / 2 - _comboLevel.Font.Height / 2);
        }

        /// <summary>
        /// Handler of _buttonEdit. It rebuilds the shown image as 450 by 300 on white from
        /// Original. Original is never changed, so repeated clicks give the same result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Original != null)
            {
                Image = ImageTools.CreateThumbnail(Original, 450, 300, Color.White);
                Thumb = ImageTools.CreateThumbnail(Original, 100);
            }
        }

        /// <summary>
        /// Same as button1_Click except for the extra true argument on both thumbnail calls; it
        /// does nothing while no Original exists.
        /// </summary>
        private void ButtonEditCutClick(object sender, EventArgs e)
        {
            if (Original == null)
            {
                return;
            }
            Image = ImageTools.CreateThumbnail(Original, 450, 300, Color.White, true);
            Thumb = ImageTools.CreateThumbnail(Original, 100, true);
        }

        /// <summary>
        /// Collects one line per missing field; for example, an empty name and no category add " -
        /// Name" and " -  Category". Any missing field shows a warning and sets args.Cancel.
        /// </summary>
        public void CheckData(EvmeVioDialog dialog, SubmitEventArgs args)
        {
            bool error = false;
            string str = Localization.Application.ExerciseEditor_FillFieldsMessage + "\r\n";

            if (_textName.Text == string.Empty)
            {
                error = true;
                str += " -  " + Common.Name + "\r\n";
            }

            if (Original == null)
            {
                error = true;
                str += " -  " + Common.Picture + "\r\n";
            }

            if (_type == null || _category == -1)
            {
                error = true;
                str += " -  " + Common.Category + "\r\n";
            }

            if (!error)
            {
                return;
            }

            EvmeVioUI.Instance.ShowWarning(Localization.Application.ExerciseEditor_FillAllFieldsMessage, str, false);
            args.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the constructor later replaces the fixed German texts with localized
        /// strings.
        /// </summary>
        private void InitializeComponent()
        {
            this._textName = new OskTextBox();
            this._labelName = new Label();
            this._labelDecription = new Label();
            this._textDescription = new OskTextBox();
            this._labelCategory = new Label();
            this._textCategory = new OskTextBox();
            this.label1 = new Label();
            this._labelLevel = new Label();
            this._comboLevel = new ComboBox();
            this._labelNumber = new Label();
            this._textBoxNumber = new OskTextBox();
            this._openImageDlg = new OpenFileDialog();
            this._buttonEditCut = new Button();
            this._buttonEdit = new Button();
            this._buttonLoadImage = new Button();
            this._exerciseImage = new PictureBox();
            this._buttonSelectCategory = new Button();
            this._imageInfo = new ImageInfo();
            ((ISupportInitialize)(this._exerciseImage)).BeginInit();
            this.SuspendLayout();
            // 
            // _textName
            // 
            this._textName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._textName.Location = new Point(108, 216);
            this._textName.Name = "_textName";
            this._textName.Size = new Size(275, 20);
            this._textName.TabIndex = 0;
            // 
            // _labelName
            // 
            this._labelName.Location = new Point(17, 215);
            this._labelName.Name = "_labelName";
            this._labelName.Size = new Size(85, 20);
            this._labelName.TabIndex = 1;
            this._labelName.Text = "Name";
            this._labelName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _labelDecription
            // 
            this._labelDecription.Location = new Point(17, 245);
            this._labelDecription.Name = "_labelDecription";
            this._labelDecription.Size = new Size(85, 20);
            this._labelDecription.TabIndex = 3;
            this._labelDecription.Text = "Beschreibung";
            this._labelDecription.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _textDescription
            // 
            this._textDescription.AcceptsReturn = true;
            this._textDescription.AcceptsTab = true;
            this._textDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._textDescription.Location = new Point(108, 246);
            this._textDescription.Multiline = true;
            this._textDescription.Name = "_textDescription";
            this._textDescription.ScrollBars = ScrollBars.Vertical;
            this._textDescription.Size = new Size(446, 151);
            this._textDescription.TabIndex = 2;
            // 
            // _labelCategory
            // 
            this._labelCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._labelCategory.Location = new Point(17, 408);
            this._labelCategory.Name = "_labelCategory";
            this._labelCategory.Size = new Size(85, 20);
            this._labelCategory.TabIndex = 5;
            this._labelCategory.Text = "Kategorie";
            this._labelCategory.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _textCategory
            // 
            this._textCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._textCategory.Location = new Point(108, 409);
            this._textCategory.Name = "_textCategory";
            this._textCategory.ReadOnly = true;
            this._textCategory.Size = new Size(275, 20);
            this._textCategory.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new Point(17, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Übungsbild";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _labelLevel
            // 
            this._labelLevel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._labelLevel.Location = new Point(17, 441);
            this._labelLevel.Name = "_labelLevel";
            this._labelLevel.Size = new Size(85, 32);
            this._labelLevel.TabIndex = 10;
            this._labelLevel.Text = "Level";
            this._labelLevel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _comboLevel
            // 
            this._comboLevel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._comboLevel.DrawMode = DrawMode.OwnerDrawFixed;
            this._comboLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this._comboLevel.FormattingEnabled = true;
            this._comboLevel.ItemHeight = 25;
            this._comboLevel.Location = new Point(108, 442);
            this._comboLevel.Name = "_comboLevel";
            this._comboLevel.Size = new Size(195, 31);
            this._comboLevel.TabIndex = 11;
            this._comboLevel.DrawItem += new DrawItemEventHandler(this._comboLevel_DrawItem);
            // 
            // _labelNumber
            // 
            this._labelNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._labelNumber.Location = new Point(389, 215);
            this._labelNumber.Name = "_labelNumber";
            this._labelNumber.Size = new Size(76, 20);
            this._labelNumber.TabIndex = 12;
            this._labelNumber.Text = "Nummer";
            this._labelNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _textBoxNumber
            // 
            this._textBoxNumber.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._textBoxNumber.Location = new Point(471, 215);
            this._textBoxNumber.Name = "_textBoxNumber";
            this._textBoxNumber.Size = new Size(83, 20);
            this._textBoxNumber.TabIndex = 13;
            // 
            // _openImageDlg
            // 
            this._openImageDlg.Filter = "Bild-Dateien (*.bmp, *.jpg, *.gif, *.tif, *.png)|*.bmp;*.jpg;*.gif;*.tif;*.png";
            // 
            // _buttonEditCut
            // 
            this._buttonEditCut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._buttonEditCut.Image = Resources.picture_quadrat;
            this._buttonEditCut.ImageAlign = ContentAlignment.MiddleLeft;
            this._buttonEditCut.Location = new Point(425, 149);
            this._buttonEditCut.Name = "_buttonEditCut";
            this._buttonEditCut.Size = new Size(129, 52);
            this._buttonEditCut.TabIndex = 16;
            this._buttonEditCut.Text = "Bild quadratisch zuschneiden und optimieren";
            this._buttonEditCut.TextAlign = ContentAlignment.MiddleLeft;
            this._buttonEditCut.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonEditCut.UseVisualStyleBackColor = true;
            this._buttonEditCut.Click += new EventHandler(this.ButtonEditCutClick);
            // 
            // _buttonEdit
            // 
            this._buttonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._buttonEdit.Image = Resources.picture_edit;
            this._buttonEdit.ImageAlign = ContentAlignment.MiddleLeft;
            this._buttonEdit.Location = new Point(292, 149);
            this._buttonEdit.Name = "_buttonEdit";
            this._buttonEdit.Size = new Size(127, 52);
            this._buttonEdit.TabIndex = 15;
            this._buttonEdit.Text = "Bildeigenschaften optimieren";
            this._buttonEdit.TextAlign = ContentAlignment.MiddleLeft;
            this._buttonEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonEdit.UseVisualStyleBackColor = true;
            this._buttonEdit.Click += new EventHandler(this.button1_Click);
            // 
            // _buttonLoadImage
            // 
            this._buttonLoadImage.Image = Resources.picture_add;
            this._buttonLoadImage.Location = new Point(108, 11);
            this._buttonLoadImage.Name = "_buttonLoadImage";
            this._buttonLoadImage.Size = new Size(150, 34);
            this._buttonLoadImage.TabIndex = 9;
            this._buttonLoadImage.Text = "Bild auswählen...";
            this._buttonLoadImage.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonLoadImage.UseVisualStyleBackColor = true;
            this._buttonLoadImage.Click += new EventHandler(this.ButtonLoadImageClick);
            // 
            // _exerciseImage
            // 
            this._exerciseImage.Image = Resources.NoImage;
            this._exerciseImage.Location = new Point(108, 51);
            this._exerciseImage.Name = "_exerciseImage";
            this._exerciseImage.Size = new Size(150, 150);
            this._exerciseImage.SizeMode = PictureBoxSizeMode.Zoom;
            this._exerciseImage.TabIndex = 7;
            this._exerciseImage.TabStop = false;
            // 
            // _buttonSelectCategory
            // 
            this._buttonSelectCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._buttonSelectCategory.Image = Resources.folder_explore;
            this._buttonSelectCategory.Location = new Point(387, 403);
            this._buttonSelectCategory.Name = "_buttonSelectCategory";
            this._buttonSelectCategory.Size = new Size(167, 30);
            this._buttonSelectCategory.TabIndex = 6;
            this._buttonSelectCategory.Text = "Kategorie auswählen...";
            this._buttonSelectCategory.TextImageRelation = TextImageRelation.ImageBeforeText;
            this._buttonSelectCategory.UseVisualStyleBackColor = true;
            this._buttonSelectCategory.Click += new EventHandler(this.ButtonSelectCategoryClick);
            // 
            // _imageInfo
            // 
            this._imageInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._imageInfo.Image = null;
            this._imageInfo.Location = new Point(274, 11);
            this._imageInfo.Name = "_imageInfo";
            this._imageInfo.Size = new Size(289, 150);
            this._imageInfo.TabIndex = 14;
            // 
            // ExerciseEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._buttonEditCut);
            this.Controls.Add(this._buttonEdit);
            this.Controls.Add(this._imageInfo);
            this.Controls.Add(this._textBoxNumber);
            this.Controls.Add(this._labelNumber);
            this.Controls.Add(this._comboLevel);
            this.Controls.Add(this._labelLevel);
            this.Controls.Add(this._buttonLoadImage);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._exerciseImage);
            this.Controls.Add(this._buttonSelectCategory);
            this.Controls.Add(this._labelCategory);
            this.Controls.Add(this._textCategory);
            this.Controls.Add(this._labelDecription);
            this.Controls.Add(this._textDescription);
            this.Controls.Add(this._labelName);
            this.Controls.Add(this._textName);
            this.Name = "ExerciseEditor";
            this.Size = new Size(584, 496);
            ((ISupportInitialize)(this._exerciseImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
