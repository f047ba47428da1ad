/*
 * List box row for one document record: it draws the name, a type and size line, the last-changed
 * date, a printer icon and a print checkbox. It also flips the record's print flag on request.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvmeVio.Application.DocumentManagement;
using EvmeVio.GUI.Style;
using EvmeVio.GUI.Style.Controls.ListBox;
using EvmeVio.GUI.Controls.Properties;

namespace EvmeVio.GUI.Controls.Documents
{
    using Resources = EvmeVio.GUI.Controls.Properties.Resources;
    public class DocumentListItem : EvmeVioListItem
    {
        #region Private Member variables

        /// <summary>
        /// Shared reference to the record held by DocumentList, so changes made here show up in
        /// that control's list.
        /// </summary>
        private DocumentInformation documentInfo;
        #endregion Private Member variables

        #region Constructor

        public DocumentListItem(DocumentInformation docInfo)
        {
            this.documentInfo = docInfo;
        }
        #endregion Constructor

        #region Properties

        public DocumentInformation DocumentInfo
        {
            get { return this.documentInfo; }
        }
        #endregion Properties

        #region Public Methods

        public void UpdateDocumentInfo(DocumentInformation docinfo)
        {
            this.documentInfo = docinfo;
        }

        /// <summary>
        /// Changes the record itself, so DocumentList's sort and GetDocuments see the new value.
        /// </summary>
        public void SwitchCheckState()
        {
            documentInfo.PrintInThisCheck = !documentInfo.PrintInThisCheck;
        }

        /// <summary>
        /// Draws the name on the first line and the details about 15 pixels lower; the icon and
        /// checkbox positions use box.Width rather than the clip.
        /// </summary>
        public override void DrawContent(EvmeVioListBox box, Graphics g, Rectangle clip, bool active, bool over, bool focus)
        {
            int posX = 20;
            int starting = 10 + posX;
            // Text starts 30 pixels right of the row's left edge (posX 20 plus 10), and the top
            // line is 5 pixels below the row's top.
            int x = clip.X + starting;
            int y = clip.Y + 5;

                Rectangle stringRect = new Rectangle(x - 10, y-2, clip.Width, 20);
                GUITools.DrawText(g, stringRect, ContentAlignment.TopLeft, documentInfo.DisplayName, box.Font, active, EvmeVioStyle.Gray_90, EvmeVioStyle.EvmeVio_Product);
                // The printer icon sits 60 pixels from the box's right edge, just left of the
                // checkbox drawn at 40.
                g.DrawImage(Resources.printer, box.Width - 60, y);
                
                Image docImage = null;

                // Only PDF records get an icon; other types leave the icon area empty.
                if (documentInfo.DocType == DocumentType.PDF)
                {
                    docImage = Resources.page_white_acrobat;
                }
                if (docImage != null)
                {
                    g.DrawImage(docImage, clip.X + 10, y);
                }
            
                // The size is shown in whole kilobytes by integer division, e.g. 5000 bytes gives
                // 4 Kb, and anything under 1024 bytes gives 0.
                string s = String.Format("{0} - Datei ({1} Kb)", documentInfo.DocType.ToString(), (documentInfo.Data.Length / 1024));
                stringRect = new Rectangle(x - 11, y + 15, clip.Width - x - 90, box.Font.Height);
                GUITools.DrawText(g, stringRect, ContentAlignment.TopLeft, s, box.Font, active, EvmeVioStyle.Gray_50, EvmeVioStyle.EvmeVio_Product);

                stringRect = new Rectangle(x + 235, y + 15, clip.Width - x - 90, box.Font.Height);
                GUITools.DrawText(g, stringRect, ContentAlignment.TopLeft, documentInfo.Changed.ToShortDateString(), box.Font, active, EvmeVioStyle.Gray_50, EvmeVioStyle.EvmeVio_Product);

                // The checkbox is drawn at box.Width - 40 and y, the same place DocumentList uses
                // for its hand cursor and toggle click.
                CheckBoxRenderer.DrawCheckBox(g, new System.Drawing.Point(box.Width - 40, y), documentInfo.PrintInThisCheck ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
        }
        
        #endregion Public Methods
    }
}
