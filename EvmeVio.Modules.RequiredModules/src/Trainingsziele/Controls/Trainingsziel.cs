/*
 * A single training goal row: a radio button marks the goal as primary, a check box as secondary,
 * and a label (or, when the config allows editing, a name box) plus an optional text field with a
 * unit hold its text. The config constructor lays out these child controls from a
 * TrainingszielConfig. Checking primary clears and locks secondary, hands the config's attachments
 * to the check-up controller as PDF documents and raises PrimaryChecked. Unchecking it removes
 * those documents again. FillData and CollectData copy the row's state from and to a ModuleData
 * with the same Id, and the row gets a highlighted background while primary is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeVio.Application;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.GUI.Controls;

namespace EvmeVio.Modules.RequiredModules.Trainingsziele.Controls {
  public partial class Trainingsziel : UserControl {
    #region members

    /// <summary>
    /// Null after the parameterless constructor; Clear, FillData and CollectData read it without a
    /// null check, so they need the config constructor.
    /// </summary>
    private readonly TrainingszielConfig _config;
    /// <summary>
    /// Set on mouse or focus entry into the control or any child, cleared on leaving, and passed to
    /// the drawing routines.
    /// </summary>
    protected bool _over;

    #endregion

    #region constructors
    public Trainingsziel() {
      InitializeComponent();
      BackColor = Color.Transparent;
    }

    /// <summary>
    /// With the designer width of 591 and a text field at X 374, width 115: unit label left = 489 +
    /// 5 = 494, its width 591 - 494 = 97, label width 374 - 121 = 253, name box width 374 - 121 - 5
    /// = 248.
    /// </summary>
    public Trainingsziel(TrainingszielConfig config) {
      InitializeComponent();
      _config = config;
      if (config != null) {
        _textBoxName.Text = config.Name;
        _textBoxName.Visible = config.Editable;
        _labelText.Text = config.Name;
        if (config.TextField != null && _config.TextField.Visible) {
          _labelUnit.Visible = _textBox.Visible = true;
          _textBox.Width = config.TextField.Width;
          _textBox.Left = config.TextField.X;
          _labelUnit.Text = config.TextField.Unit;
          _labelUnit.Left = _textBox.Right + 5;
          _labelUnit.Width = Width - _labelUnit.Left;
          _labelText.Width = _textBox.Left - _labelText.Left;
          _textBoxName.Width = _textBox.Left - _textBoxName.Left - 5;
          _textBox.Text = _config.TextField.Text;
        }
        else {
          // Without a visible text field the label and name box stretch to the right edge: 591 -
          // 121 = 470 and 460.
          _labelText.Width = Width - _labelText.Left;
          _textBoxName.Width = Width - _textBoxName.Left - 10;
          _labelUnit.Visible = _textBox.Visible = false;
          _textBox.Text = "";
        }
      }
    }

    /// <summary>
    /// Builds a panel with one flat check box per option, stacked 28 pixels apart below a 30-pixel
    /// top gap; for 3 options the panel is 112 high and boxes sit at y 30, 58 and 86.
    /// </summary>
    private Panel GetOptionsControl(Options[] options, Point location) {
      var panelOptions = new Panel();
      panelOptions.BorderStyle = BorderStyle.None;
      panelOptions.Dock = DockStyle.Fill;
      panelOptions.Size = new Size(Width - location.X, (options.Length + 1)*28);
      panelOptions.BackColor = Color.Transparent;
      panelOptions.Location = location;
      panelOptions.Name = "_panelOptions";
      panelOptions.TabIndex = 2;
      var i = 0;
      foreach (var o in options) {
        var checkBoxOption = new CheckBox {
          AutoSize = false,
          FlatStyle = FlatStyle.Flat,
          BackColor = Color.Transparent,
          Location = new Point(60, 30 + (i)*28),
          Name = "_cbOption" + o.Id,
          Size = new Size(panelOptions.Size.Width - 55, 25),
          TabIndex = i++,
          UseVisualStyleBackColor = false,
          Text = o.Name
        };
        checkBoxOption.MouseLeave += _labelText_Leave;
        checkBoxOption.Enter += _labelText_Enter;
        checkBoxOption.Leave += _labelText_Leave;
        checkBoxOption.MouseEnter += _labelText_Enter;
        // Option changes go through the secondary handler, so each toggle raises SecundaryChanged.
        checkBoxOption.CheckedChanged += _cbSedundaer_CheckedChanged;
        panelOptions.Controls.Add(checkBoxOption);
      }
      return panelOptions;
    }

    public event EventHandler PrimaryChecked;
    public event EventHandler SecundaryChanged;

    #endregion

    #region methods

    /// <summary>
    /// Resets to the config defaults; unchecking a checked primary runs its handler, which removes
    /// the attachments again.
    /// </summary>
    public void Clear() {
      _textBox.Text = _config.TextField != null ? _config.TextField.Text : "";
      _textBoxName.Text = _config.Name;
      _cbSedundaer.Checked = false;
      _rbPrimaer.Checked = false;
    }

    protected override void OnMouseEnter(EventArgs e) {
      if (!_over) {
        _over = true;
      }
      base.OnMouseEnter(e);
    }

    protected override void OnMouseLeave(EventArgs e) {
      if (_over) {
        _over = false;
      }
      base.OnMouseLeave(e);
    }

    /// <summary>
    /// Draws only while primary is checked, so the active colors are the ones used.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e) {
      base.OnPaintBackground(e);
      if (!DesignMode && _rbPrimaer.Checked) {
        DrawBackground(e.Graphics, new Rectangle(0, 0, Width, Height), _rbPrimaer.Checked, _over);
        DrawBorder(e.Graphics, new Rectangle(0, 0, Width, Height), _rbPrimaer.Checked, _over);
      }
    }

    /// <summary>
    /// For a height of 30, h = (30 - 3) / 5 = 5: a vertical gradient from the background color down
    /// to the fill color covers y 5 to 28, the band from y 3 to 9 is repainted with the background
    /// color, and a 3-pixel strip plus two quarter pies round off the bottom edge.
    /// </summary>
    private void DrawBackground(Graphics g, Rectangle clip, bool active, bool over) {
      var h = (clip.Height - 3)/5;
      var hover = GUITools.GetColor(EvmeVioColors.GrayLightLight);
      var activeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCILightLight);
      var backgroundColor = GUITools.GetColor(EvmeVioColors.Background);
      Brush bg = new SolidBrush(backgroundColor);
      Brush fg = new SolidBrush(active ? activeColor : over ? hover : BackColor);
      g.FillPie(fg, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90, 90);
      g.FillPie(fg, new Rectangle(clip.X + clip.Width - 6, clip.Y + clip.Height - 7, 6, 6), 0, 90);
      if (clip.Width > 2 && h > 0) {
        var r = new Rectangle(clip.X, clip.Y + h, clip.Width - 1, clip.Height - 2 - h);
        Brush b = new LinearGradientBrush(r, backgroundColor, active ? activeColor : over ? hover : backgroundColor, 90);
        g.FillRectangle(b, r);
        g.FillRectangle(bg, new Rectangle(clip.X, clip.Y + 3, clip.Width - 1, h + 1));
      }
      if (clip.Width > 6) {
        g.FillRectangle(fg, new Rectangle(clip.X + 2, clip.Y + clip.Height - 3, clip.Width - 4, 3));
      }
    }

    /// <summary>
    /// Outlines a rectangle with four 6-pixel corner arcs joined by straight edges, one pixel
    /// inside the right and bottom bounds.
    /// </summary>
    private void DrawBorder(Graphics g, Rectangle clip, bool active, bool over) {
      var defaultColor = GUITools.GetColor(EvmeVioColors.Gray);
      var activeColor = GUITools.GetColor(EvmeVioColors.EvmeVioCI);
      var border = new Pen(active ? activeColor : over ? defaultColor : BackColor);
      g.DrawArc(border, new Rectangle(clip.X, clip.Y, 6, 6), 180, 90);
      g.DrawArc(border, new Rectangle(clip.X + clip.Width - 7, clip.Y, 6, 6), 270, 90);
      g.DrawArc(border, new Rectangle(clip.X, clip.Y + clip.Height - 7, 6, 6), 90, 90);
      g.DrawArc(border, new Rectangle(clip.X + clip.Width - 7, clip.Y + clip.Height - 7, 6, 6), 0, 90);
      g.DrawLine(border, new Point(clip.X + 4, clip.Y), new Point(clip.X + clip.Width - 4, clip.Y));
      g.DrawLine(border, new Point(clip.X + 4, clip.Y + clip.Height - 1),
        new Point(clip.X + clip.Width - 4, clip.Y + clip.Height - 1));
      g.DrawLine(border, new Point(clip.X, clip.Y + 3), new Point(clip.X, clip.Y + clip.Height - 5));
      g.DrawLine(border, new Point(clip.X + clip.Width - 1, clip.Y + 3),
        new Point(clip.X + clip.Width - 1, clip.Y + clip.Height - 5));
    }

    #endregion

    #region event_handlers

    private void _labelText_Enter(object sender, EventArgs e) {
      if (!_over) {
        _over = true;
      }
    }

    private void _labelText_Leave(object sender, EventArgs e) {
      if (_over) {
        _over = false;
      }
    }

    /// <summary>
    /// Secondary is cleared before it is disabled, so SecundaryChanged fires for that change.
    /// Documents are keyed by provider plus goal Id, the same key used for removal. Failures are
    /// logged, and PrimaryChecked is still raised afterwards.
    /// </summary>
    private void _rbPrimaer_CheckedChanged(object sender, EventArgs e) {
      if (_rbPrimaer.Checked) {
        if (_cbSedundaer.Checked) {
          _cbSedundaer.Checked = false;
        }
        _cbSedundaer.Enabled = false;
        try {
          if (_config != null && _config.Attachments != null) {
            foreach (var att in _config.Attachments) {
              var source = DocumentManager.GetAttachmentSource(att.Provider);
              if (source != null) {
                var stream = source.GetDocumentAsStream(att.Document);
                if (stream != null) {
                  EvmeVioUI.Instance.CheckUpController.AddPdfDocument(att.Provider + "_" + _config.Id, stream, att.Name, att.Description);
                }
              }
            }
          }
        }
        catch (Exception ex) {
          log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
        }
        if (PrimaryChecked != null) {
          PrimaryChecked(this, new EventArgs());
        }
      }
      else {
        _cbSedundaer.Enabled = true;
        if (_config != null && _config.Attachments != null) {
          try {
            foreach (var att in _config.Attachments){
              EvmeVioUI.Instance.CheckUpController.RemovePdfDocument(att.Provider + "_" + _config.Id);
            }
          }
          catch (Exception ex) {
            log4net.LogManager.GetLogger(GetType()).Error(ex.Message, ex);
          }
        }
      }
      // Both text boxes are editable only while the goal is primary or secondary; Invalidate
      // repaints the highlight.
      _textBox.Enabled = _textBoxName.Enabled = _rbPrimaer.Checked || _cbSedundaer.Checked;
      Invalidate();
    }

    /// <summary>
    /// Only changes state if primary was checked, and then runs the full uncheck path.
    /// </summary>
    public void UncheckPrimary() {
      _rbPrimaer.Checked = false;
    }

    private void _cbSedundaer_CheckedChanged(object sender, EventArgs e) {
      _textBox.Enabled = _textBoxName.Enabled = _rbPrimaer.Checked || _cbSedundaer.Checked;
      if (SecundaryChanged != null) {
        SecundaryChanged(this, new EventArgs());
      }
    }

    /// <summary>
    /// Empty when no config was given.
    /// </summary>
    public string Id {
      get => _config != null
        ? _config.Id
        : "";
    }

    /// <summary>
    /// Ignores data for another Id. Setting the buttons runs their handlers, so restoring a primary
    /// goal also adds its attachments and raises the events. The name and additional text are
    /// restored only where the config shows those boxes.
    /// </summary>
    public void FillData(ModuleData data) {
      if (data.Id == _config.Id) {
        _rbPrimaer.Checked = data.Primary;
        _cbSedundaer.Checked = data.Secundary;
        if (_config.Editable) {
          _textBoxName.Text = data.EditedName;
        }
        if (_config.TextField != null && _config.TextField.Visible) {
          _textBox.Text = data.AdditionalText;
        }
      }
    }

    /// <summary>
    /// Primary, secondary and Id are always written; EditedName and AdditionalText are left as they
    /// were unless the config shows their boxes.
    /// </summary>
    public void CollectData(ModuleData data) {
      data.Primary = _rbPrimaer.Checked;
      data.Secundary = _cbSedundaer.Checked;
      data.Id = _config.Id;
      if (_config.Editable) {
        data.EditedName = _textBoxName.Text;
      }
      if (_config.TextField != null && _config.TextField.Visible) {
        data.AdditionalText = _textBox.Text;
      }
    }

    /// <summary>
    /// Text edits in either box are reported through SecundaryChanged as well.
    /// </summary>
    private void _textBoxName_TextChanged(object sender, EventArgs e) {
      if (SecundaryChanged != null) {
        SecundaryChanged(this, new EventArgs());
      }
    }

    #endregion
  }
}
