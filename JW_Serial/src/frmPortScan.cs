/*
 * Borderless dialog that lists which COM ports can be opened and lets the user bind the shared
 * uSerial instance to one of them. Search first closes the serial link, then probes ports 1 to 15
 * through the Win32 CreateFile call and lists each port that opens. Apply, or a double click on a
 * row, parses the port number back out of the selected row, then closes, retargets and reopens the
 * link through uSerial. SetComponent runs before every search because it empties the list and
 * rebuilds the localized columns. The form has no border, so the mouse handlers let the user drag
 * it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JW_Common;
using JW_Language;

namespace JW_Serial
{
	/// <summary>
	/// frmPortScan에 대한 요약 설명입니다.
	/// </summary>
	public sealed class frmPortScan : System.Windows.Forms.Form
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region "Member Variables"
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ListView lvPortList;
        private System.Windows.Forms.Label lblMessage;
        private uCOM m_COM;
        private uLANG m_Lang;
        private uSerial m_Serial;
        /// <summary>
        /// Cursor position inside the form at the moment of the last mouse press, stored negated so
        /// that adding it to the screen cursor position gives the new form location.
        /// </summary>
        private System.Drawing.Point mouse_offset;
        #endregion "Member Variables"

        #region "Win32 API"
        /// <summary>
        /// Used only as a probe: a port counts as available when a handle can be opened on it, and
        /// the handle is closed at once.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFile")]
        public static extern int CreateFile(String lpFileName, uint dwDesiredAccess, int dwShareMode, int lpSecurityAttributes, int dwCreationDisposition, int dwFlagsAndAttributes, int hTemplateFile);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        public static extern int CloseHandle(int hObject);
        #endregion "Win32 API"

        #region "생성자 및 소멸자"
        /// <summary>
        /// The uSerial passed in is the live connection object; this form closes, retargets and
        /// reopens it directly, so no result is returned to the caller.
        /// </summary>
        public frmPortScan(uCOM m_TempCOM, uLANG m_TempLang, uSerial m_TempSerial)
		{
			//
			// Windows Form Designer 지원에 필요합니다.
			//
			InitializeComponent();
            this.m_COM = m_TempCOM;
            this.m_Lang = m_TempLang;
            this.m_Serial = m_TempSerial;
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion "생성자 및 소멸자"


		#region Windows Form Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lvPortList = new System.Windows.Forms.ListView();
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(135, 186);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 25);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "검색";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(218, 186);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 25);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "적용";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(301, 186);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Gulim", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(68, 13);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "장비 연결";
            // 
            // lvPortList
            // 
            this.lvPortList.Location = new System.Drawing.Point(12, 29);
            this.lvPortList.Name = "lvPortList";
            this.lvPortList.Size = new System.Drawing.Size(368, 151);
            this.lvPortList.TabIndex = 5;
            this.lvPortList.UseCompatibleStateImageBehavior = false;
            this.lvPortList.DoubleClick += new System.EventHandler(this.lvPortList_DoubleClick);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMessage.Location = new System.Drawing.Point(10, 192);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(62, 12);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "포트 연결";
            // 
            // frmPortScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CadetBlue;
            this.ClientSize = new System.Drawing.Size(392, 223);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lvPortList);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPortScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPortScan";
            this.Load += new System.EventHandler(this.frmPortScan_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmPortScan_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmPortScan_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #region "사용자 정의 이벤트"
        private void frmPortScan_Load(object sender, System.EventArgs e)
        {
            // Width and Height are forced here before SetComponent runs, because SetComponent
            // sizes the list from them.
            this.BackColor = this.m_COM.CC_SUB_FORM_COLOR;

            this.Width = 400;
            this.Height = 220;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.SetComponent();
        }

        private void SetComponent()
        {
            // Clear removes columns as well as items, so calling SetComponent again before each
            // search does not stack duplicate columns.
            lvPortList.Clear();
            lvPortList.View = View.Details;
            lvPortList.LabelEdit = false;
            lvPortList.AllowColumnReorder = true;
            lvPortList.CheckBoxes = false;
            lvPortList.FullRowSelect = true;
            lvPortList.GridLines = true;

            // With the 400 by 220 size set at load time this gives a 380 by 150 list, leaving room
            // for the title above and the buttons below.
            lvPortList.Size = new Size(this.Width - 20, this.Height - 70);
            lvPortList.Location = new Point(10, 30);

            lvPortList.Columns.Add(m_Lang.GetFormValue(Name, "PortNumber"), 100, HorizontalAlignment.Left);
            lvPortList.Columns.Add(m_Lang.GetFormValue(Name, "PortUsedState"), 95, HorizontalAlignment.Left);
            lvPortList.Columns.Add(m_Lang.GetFormValue(Name, "MachineConnectionState"), 180, HorizontalAlignment.Left);

            m_Lang.fuSetComponentLang(this);
        }

        /// <summary>
        /// Returns 1 when the port can be opened and 0 when it cannot; an in-use or missing port
        /// both give 0.
        /// </summary>
        private int COM_Available(int nTempPortNo)
        {
            string strPort;
            strPort = "\\\\.\\COM";

            int iResult = 0;
            int lpSecurityAttributes = 0;
            // Windows accepts the plain "COMn" name only for ports 1 to 9, so ports 10 and up need
            // the device namespace prefix, for example \\.\COM12.
            if (nTempPortNo > 9)
            {
                iResult = CreateFile(strPort + nTempPortNo.ToString(), 0, 3, lpSecurityAttributes, 3, 0x80, 0);
            }
            else
            {
                iResult = CreateFile("COM" + nTempPortNo.ToString(), 0, 3, lpSecurityAttributes, 3, 0x80, 0);
            }
            // CreateFile returns -1 on failure, so any other value is a real handle that must be
            // released.
            if (iResult == -1)
            {
                return 0;
            }

            CloseHandle(iResult);
            return 1;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            this.SetComponent();
            
            int nLoopPortNo;
            int nResult;
            // The link is closed before probing so that the port this program already holds open
            // can be opened by the probe and appears in the list; if closing fails, the search is
            // abandoned with the list left empty.
            bool bResult = this.m_Serial.Close();
            if (!bResult)
            {
                return;
            }

            // Only ports 1 through 15 are probed, so a device on COM16 or higher never appears.
            for (nLoopPortNo = 1; nLoopPortNo < 16; nLoopPortNo++)
            {
                nResult = this.COM_Available(nLoopPortNo);
                if (nResult > 0)
                {
                    // btnApply_Click depends on this exact "PORT : " prefix to recover the number,
                    // so the two texts must change together.
                    ListViewItem item = new ListViewItem("PORT : " + nLoopPortNo.ToString(), 0);
                    item.SubItems.Add("Possible");
                    item.SubItems.Add("");
                    lvPortList.Items.AddRange(new ListViewItem[] { item });
                }
            }
        }

        private void btnApply_Click(object sender, System.EventArgs e)
        {
            string sReceiveData = "";
            bool bResult;

            // When several rows are selected, the last one in the loop wins; with no selection the
            // string stays empty.
            foreach (ListViewItem item in lvPortList.SelectedItems)
            {
                sReceiveData = item.SubItems[0].Text;
            }

            // Seven characters is the length of the "PORT : " prefix alone, so shorter text means
            // nothing usable was selected.
            if (sReceiveData.Length < 7)
            {
                return;
            }
            // Substring(6) begins at the space after the colon and Trim removes it, for example
            // "PORT : 12" becomes "12".
            sReceiveData = sReceiveData.Substring(6).Trim();
            bResult = this.m_Serial.Close();
            if (!bResult)
            {
                return;
            }

            // The port is changed only after a successful Close, because SetPortNo sets PortName
            // on the underlying SerialPort.
            this.m_Serial.SetPortNo(int.Parse(sReceiveData));
            bResult = this.m_Serial.Open();
            if (!bResult)
            {
                return;
            }
            this.lblMessage.Text = "PORT : " + sReceiveData;
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void lvPortList_DoubleClick(object sender, System.EventArgs e)
        {
            // A double click on a row behaves exactly like pressing Apply with that row selected.
            btnApply_Click(this, e);
        }

        private void frmPortScan_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Example: pressing at (30, 10) inside the form stores (-30, -10).
            mouse_offset = new Point(-e.X, -e.Y);
        }

        private void frmPortScan_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Continuing the example, with the cursor at screen point (500, 300) the form
                // moves to (470, 290), keeping the grabbed point under the cursor.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouse_offset.X, mouse_offset.Y);
                Location = mousePos;
            }
        }
        #endregion "사용자 정의 이벤트"
    }
}
