namespace EvmeVio.GUI.Controls.CalendarControls
{
	public partial class CustomIterationMonthlyBuilder
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			_flowLayoutPanelDays = new System.Windows.Forms.FlowLayoutPanel();
			_checkBox01 = new System.Windows.Forms.CheckBox();
			_checkBox02 = new System.Windows.Forms.CheckBox();
			_checkBox03 = new System.Windows.Forms.CheckBox();
			_checkBox04 = new System.Windows.Forms.CheckBox();
			_checkBox05 = new System.Windows.Forms.CheckBox();
			_checkBox06 = new System.Windows.Forms.CheckBox();
			_checkBox07 = new System.Windows.Forms.CheckBox();
			_checkBox08 = new System.Windows.Forms.CheckBox();
			_checkBox09 = new System.Windows.Forms.CheckBox();
			_checkBox10 = new System.Windows.Forms.CheckBox();
			_checkBox11 = new System.Windows.Forms.CheckBox();
			_checkBox12 = new System.Windows.Forms.CheckBox();
			_checkBox13 = new System.Windows.Forms.CheckBox();
			_checkBox14 = new System.Windows.Forms.CheckBox();
			_checkBox15 = new System.Windows.Forms.CheckBox();
			_checkBox16 = new System.Windows.Forms.CheckBox();
			_checkBox17 = new System.Windows.Forms.CheckBox();
			_checkBox18 = new System.Windows.Forms.CheckBox();
			_checkBox19 = new System.Windows.Forms.CheckBox();
			_checkBox20 = new System.Windows.Forms.CheckBox();
			_checkBox21 = new System.Windows.Forms.CheckBox();
			_checkBox22 = new System.Windows.Forms.CheckBox();
			_checkBox23 = new System.Windows.Forms.CheckBox();
			_checkBox24 = new System.Windows.Forms.CheckBox();
			_checkBox25 = new System.Windows.Forms.CheckBox();
			_checkBox26 = new System.Windows.Forms.CheckBox();
			_checkBox27 = new System.Windows.Forms.CheckBox();
			_checkBox28 = new System.Windows.Forms.CheckBox();
			_checkBox29 = new System.Windows.Forms.CheckBox();
			_checkBox30 = new System.Windows.Forms.CheckBox();
			_checkBox31 = new System.Windows.Forms.CheckBox();
			_checkBoxLastDay = new System.Windows.Forms.CheckBox();
			_radioButtonMonthlyIterationDays = new System.Windows.Forms.RadioButton();
			_radioButtonMonthly = new System.Windows.Forms.RadioButton();
			_comboBoxMonthlyDay = new System.Windows.Forms.ComboBox();
			_comboBoxMonthlyIterationType = new System.Windows.Forms.ComboBox();
			label6 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			_numericUpDownMonthlyIteration = new System.Windows.Forms.NumericUpDown();
			_flowLayoutPanelDays.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_numericUpDownMonthlyIteration)).BeginInit();
			this.SuspendLayout();
			// 
			// _flowLayoutPanelDays
			// 
			_flowLayoutPanelDays.Controls.Add(_checkBox01);
			_flowLayoutPanelDays.Controls.Add(_checkBox02);
			_flowLayoutPanelDays.Controls.Add(_checkBox03);
			_flowLayoutPanelDays.Controls.Add(_checkBox04);
			_flowLayoutPanelDays.Controls.Add(_checkBox05);
			_flowLayoutPanelDays.Controls.Add(_checkBox06);
			_flowLayoutPanelDays.Controls.Add(_checkBox07);
			_flowLayoutPanelDays.Controls.Add(_checkBox08);
			_flowLayoutPanelDays.Controls.Add(_checkBox09);
			_flowLayoutPanelDays.Controls.Add(_checkBox10);
			_flowLayoutPanelDays.Controls.Add(_checkBox11);
			_flowLayoutPanelDays.Controls.Add(_checkBox12);
			_flowLayoutPanelDays.Controls.Add(_checkBox13);
			_flowLayoutPanelDays.Controls.Add(_checkBox14);
			_flowLayoutPanelDays.Controls.Add(_checkBox15);
			_flowLayoutPanelDays.Controls.Add(_checkBox16);
			_flowLayoutPanelDays.Controls.Add(_checkBox17);
			_flowLayoutPanelDays.Controls.Add(_checkBox18);
			_flowLayoutPanelDays.Controls.Add(_checkBox19);
			_flowLayoutPanelDays.Controls.Add(_checkBox20);
			_flowLayoutPanelDays.Controls.Add(_checkBox21);
			_flowLayoutPanelDays.Controls.Add(_checkBox22);
			_flowLayoutPanelDays.Controls.Add(_checkBox23);
			_flowLayoutPanelDays.Controls.Add(_checkBox24);
			_flowLayoutPanelDays.Controls.Add(_checkBox25);
			_flowLayoutPanelDays.Controls.Add(_checkBox26);
			_flowLayoutPanelDays.Controls.Add(_checkBox27);
			_flowLayoutPanelDays.Controls.Add(_checkBox28);
			_flowLayoutPanelDays.Controls.Add(_checkBox29);
			_flowLayoutPanelDays.Controls.Add(_checkBox30);
			_flowLayoutPanelDays.Controls.Add(_checkBox31);
			_flowLayoutPanelDays.Controls.Add(_checkBoxLastDay);
			_flowLayoutPanelDays.Enabled = false;
			_flowLayoutPanelDays.Location = new System.Drawing.Point(170, 70);
			_flowLayoutPanelDays.Name = "_flowLayoutPanelDays";
			_flowLayoutPanelDays.Size = new System.Drawing.Size(220, 160);
			_flowLayoutPanelDays.TabIndex = 31;
			// 
			// _checkBox01
			// 
			_checkBox01.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox01.Location = new System.Drawing.Point(0, 0);
			_checkBox01.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox01.Name = "_checkBox01";
			_checkBox01.Size = new System.Drawing.Size(30, 30);
			_checkBox01.TabIndex = 104;
			_checkBox01.Tag = 1;
			_checkBox01.Text = "01";
			_checkBox01.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox01.UseVisualStyleBackColor = true;
			// 
			// _checkBox02
			// 
			_checkBox02.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox02.Location = new System.Drawing.Point(31, 0);
			_checkBox02.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox02.Name = "_checkBox02";
			_checkBox02.Size = new System.Drawing.Size(30, 30);
			_checkBox02.TabIndex = 105;
			_checkBox02.Tag = 2;
			_checkBox02.Text = "02";
			_checkBox02.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox02.UseVisualStyleBackColor = true;
			// 
			// _checkBox03
			// 
			_checkBox03.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox03.Location = new System.Drawing.Point(62, 0);
			_checkBox03.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox03.Name = "_checkBox03";
			_checkBox03.Size = new System.Drawing.Size(30, 30);
			_checkBox03.TabIndex = 106;
			_checkBox03.Tag = 3;
			_checkBox03.Text = "03";
			_checkBox03.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox03.UseVisualStyleBackColor = true;
			// 
			// _checkBox04
			// 
			_checkBox04.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox04.Location = new System.Drawing.Point(93, 0);
			_checkBox04.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox04.Name = "_checkBox04";
			_checkBox04.Size = new System.Drawing.Size(30, 30);
			_checkBox04.TabIndex = 107;
			_checkBox04.Tag = 4;
			_checkBox04.Text = "04";
			_checkBox04.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox04.UseVisualStyleBackColor = true;
			// 
			// _checkBox05
			// 
			_checkBox05.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox05.Location = new System.Drawing.Point(124, 0);
			_checkBox05.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox05.Name = "_checkBox05";
			_checkBox05.Size = new System.Drawing.Size(30, 30);
			_checkBox05.TabIndex = 108;
			_checkBox05.Tag = 5;
			_checkBox05.Text = "05";
			_checkBox05.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox05.UseVisualStyleBackColor = true;
			// 
			// _checkBox06
			// 
			_checkBox06.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox06.Location = new System.Drawing.Point(155, 0);
			_checkBox06.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox06.Name = "_checkBox06";
			_checkBox06.Size = new System.Drawing.Size(30, 30);
			_checkBox06.TabIndex = 109;
			_checkBox06.Tag = 6;
			_checkBox06.Text = "06";
			_checkBox06.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox06.UseVisualStyleBackColor = true;
			// 
			// _checkBox07
			// 
			_checkBox07.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox07.Location = new System.Drawing.Point(186, 0);
			_checkBox07.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox07.Name = "_checkBox07";
			_checkBox07.Size = new System.Drawing.Size(30, 30);
			_checkBox07.TabIndex = 110;
			_checkBox07.Tag = 7;
			_checkBox07.Text = "07";
			_checkBox07.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox07.UseVisualStyleBackColor = true;
			// 
			// _checkBox08
			// 
			_checkBox08.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox08.Location = new System.Drawing.Point(0, 31);
			_checkBox08.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox08.Name = "_checkBox08";
			_checkBox08.Size = new System.Drawing.Size(30, 30);
			_checkBox08.TabIndex = 111;
			_checkBox08.Tag = 8;
			_checkBox08.Text = "08";
			_checkBox08.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox08.UseVisualStyleBackColor = true;
			// 
			// _checkBox09
			// 
			_checkBox09.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox09.Location = new System.Drawing.Point(31, 31);
			_checkBox09.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox09.Name = "_checkBox09";
			_checkBox09.Size = new System.Drawing.Size(30, 30);
			_checkBox09.TabIndex = 112;
			_checkBox09.Tag = 9;
			_checkBox09.Text = "09";
			_checkBox09.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox09.UseVisualStyleBackColor = true;
			// 
			// _checkBox10
			// 
			_checkBox10.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox10.Location = new System.Drawing.Point(62, 31);
			_checkBox10.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox10.Name = "_checkBox10";
			_checkBox10.Size = new System.Drawing.Size(30, 30);
			_checkBox10.TabIndex = 113;
			_checkBox10.Tag = 10;
			_checkBox10.Text = "10";
			_checkBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox10.UseVisualStyleBackColor = true;
			// 
			// _checkBox11
			// 
			_checkBox11.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox11.Location = new System.Drawing.Point(93, 31);
			_checkBox11.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox11.Name = "_checkBox11";
			_checkBox11.Size = new System.Drawing.Size(30, 30);
			_checkBox11.TabIndex = 114;
			_checkBox11.Tag = 11;
			_checkBox11.Text = "11";
			_checkBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox11.UseVisualStyleBackColor = true;
			// 
			// _checkBox12
			// 
			_checkBox12.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox12.Location = new System.Drawing.Point(124, 31);
			_checkBox12.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox12.Name = "_checkBox12";
			_checkBox12.Size = new System.Drawing.Size(30, 30);
			_checkBox12.TabIndex = 115;
			_checkBox12.Tag = 12;
			_checkBox12.Text = "12";
			_checkBox12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox12.UseVisualStyleBackColor = true;
			// 
			// _checkBox13
			// 
			_checkBox13.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox13.Location = new System.Drawing.Point(155, 31);
			_checkBox13.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox13.Name = "_checkBox13";
			_checkBox13.Size = new System.Drawing.Size(30, 30);
			_checkBox13.TabIndex = 116;
			_checkBox13.Tag = 13;
			_checkBox13.Text = "13";
			_checkBox13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox13.UseVisualStyleBackColor = true;
			// 
			// _checkBox14
			// 
			_checkBox14.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox14.Location = new System.Drawing.Point(186, 31);
			_checkBox14.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox14.Name = "_checkBox14";
			_checkBox14.Size = new System.Drawing.Size(30, 30);
			_checkBox14.TabIndex = 117;
			_checkBox14.Tag = 14;
			_checkBox14.Text = "14";
			_checkBox14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox14.UseVisualStyleBackColor = true;
			// 
			// _checkBox15
			// 
			_checkBox15.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox15.Location = new System.Drawing.Point(0, 62);
			_checkBox15.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox15.Name = "_checkBox15";
			_checkBox15.Size = new System.Drawing.Size(30, 30);
			_checkBox15.TabIndex = 118;
			_checkBox15.Tag = 15;
			_checkBox15.Text = "15";
			_checkBox15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox15.UseVisualStyleBackColor = true;
			// 
			// _checkBox16
			// 
			_checkBox16.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox16.Location = new System.Drawing.Point(31, 62);
			_checkBox16.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox16.Name = "_checkBox16";
			_checkBox16.Size = new System.Drawing.Size(30, 30);
			_checkBox16.TabIndex = 119;
			_checkBox16.Tag = 16;
			_checkBox16.Text = "16";
			_checkBox16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox16.UseVisualStyleBackColor = true;
			// 
			// _checkBox17
			// 
			_checkBox17.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox17.Location = new System.Drawing.Point(62, 62);
			_checkBox17.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox17.Name = "_checkBox17";
			_checkBox17.Size = new System.Drawing.Size(30, 30);
			_checkBox17.TabIndex = 120;
			_checkBox17.Tag = 17;
			_checkBox17.Text = "17";
			_checkBox17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox17.UseVisualStyleBackColor = true;
			// 
			// _checkBox18
			// 
			_checkBox18.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox18.Location = new System.Drawing.Point(93, 62);
			_checkBox18.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox18.Name = "_checkBox18";
			_checkBox18.Size = new System.Drawing.Size(30, 30);
			_checkBox18.TabIndex = 121;
			_checkBox18.Tag = 18;
			_checkBox18.Text = "18";
			_checkBox18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox18.UseVisualStyleBackColor = true;
			// 
			// _checkBox19
			// 
			_checkBox19.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox19.Location = new System.Drawing.Point(124, 62);
			_checkBox19.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox19.Name = "_checkBox19";
			_checkBox19.Size = new System.Drawing.Size(30, 30);
			_checkBox19.TabIndex = 122;
			_checkBox19.Tag = 19;
			_checkBox19.Text = "19";
			_checkBox19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox19.UseVisualStyleBackColor = true;
			// 
			// _checkBox20
			// 
			_checkBox20.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox20.Location = new System.Drawing.Point(155, 62);
			_checkBox20.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox20.Name = "_checkBox20";
			_checkBox20.Size = new System.Drawing.Size(30, 30);
			_checkBox20.TabIndex = 123;
			_checkBox20.Tag = 20;
			_checkBox20.Text = "20";
			_checkBox20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox20.UseVisualStyleBackColor = true;
			// 
			// _checkBox21
			// 
			_checkBox21.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox21.Location = new System.Drawing.Point(186, 62);
			_checkBox21.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox21.Name = "_checkBox21";
			_checkBox21.Size = new System.Drawing.Size(30, 30);
			_checkBox21.TabIndex = 124;
			_checkBox21.Tag = 21;
			_checkBox21.Text = "21";
			_checkBox21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox21.UseVisualStyleBackColor = true;
			// 
			// _checkBox22
			// 
			_checkBox22.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox22.Location = new System.Drawing.Point(0, 93);
			_checkBox22.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox22.Name = "_checkBox22";
			_checkBox22.Size = new System.Drawing.Size(30, 30);
			_checkBox22.TabIndex = 125;
			_checkBox22.Tag = 22;
			_checkBox22.Text = "22";
			_checkBox22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox22.UseVisualStyleBackColor = true;
			// 
			// _checkBox23
			// 
			_checkBox23.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox23.Location = new System.Drawing.Point(31, 93);
			_checkBox23.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox23.Name = "_checkBox23";
			_checkBox23.Size = new System.Drawing.Size(30, 30);
			_checkBox23.TabIndex = 126;
			_checkBox23.Tag = 23;
			_checkBox23.Text = "23";
			_checkBox23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox23.UseVisualStyleBackColor = true;
			// 
			// _checkBox24
			// 
			_checkBox24.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox24.Location = new System.Drawing.Point(62, 93);
			_checkBox24.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox24.Name = "_checkBox24";
			_checkBox24.Size = new System.Drawing.Size(30, 30);
			_checkBox24.TabIndex = 127;
			_checkBox24.Tag = 24;
			_checkBox24.Text = "24";
			_checkBox24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox24.UseVisualStyleBackColor = true;
			// 
			// _checkBox25
			// 
			_checkBox25.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox25.Location = new System.Drawing.Point(93, 93);
			_checkBox25.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox25.Name = "_checkBox25";
			_checkBox25.Size = new System.Drawing.Size(30, 30);
			_checkBox25.TabIndex = 128;
			_checkBox25.Tag = 25;
			_checkBox25.Text = "25";
			_checkBox25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox25.UseVisualStyleBackColor = true;
			// 
			// _checkBox26
			// 
			_checkBox26.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox26.Location = new System.Drawing.Point(124, 93);
			_checkBox26.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox26.Name = "_checkBox26";
			_checkBox26.Size = new System.Drawing.Size(30, 30);
			_checkBox26.TabIndex = 129;
			_checkBox26.Tag = 26;
			_checkBox26.Text = "26";
			_checkBox26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox26.UseVisualStyleBackColor = true;
			// 
			// _checkBox27
			// 
			_checkBox27.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox27.Location = new System.Drawing.Point(155, 93);
			_checkBox27.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox27.Name = "_checkBox27";
			_checkBox27.Size = new System.Drawing.Size(30, 30);
			_checkBox27.TabIndex = 130;
			_checkBox27.Tag = 27;
			_checkBox27.Text = "27";
			_checkBox27.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox27.UseVisualStyleBackColor = true;
			// 
			// _checkBox28
			// 
			_checkBox28.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox28.Location = new System.Drawing.Point(186, 93);
			_checkBox28.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox28.Name = "_checkBox28";
			_checkBox28.Size = new System.Drawing.Size(30, 30);
			_checkBox28.TabIndex = 131;
			_checkBox28.Tag = 28;
			_checkBox28.Text = "28";
			_checkBox28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox28.UseVisualStyleBackColor = true;
			// 
			// _checkBox29
			// 
			_checkBox29.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox29.Location = new System.Drawing.Point(0, 124);
			_checkBox29.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox29.Name = "_checkBox29";
			_checkBox29.Size = new System.Drawing.Size(30, 30);
			_checkBox29.TabIndex = 132;
			_checkBox29.Tag = 29;
			_checkBox29.Text = "29";
			_checkBox29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox29.UseVisualStyleBackColor = true;
			// 
			// _checkBox30
			// 
			_checkBox30.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox30.Location = new System.Drawing.Point(31, 124);
			_checkBox30.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox30.Name = "_checkBox30";
			_checkBox30.Size = new System.Drawing.Size(30, 30);
			_checkBox30.TabIndex = 133;
			_checkBox30.Tag = 30;
			_checkBox30.Text = "30";
			_checkBox30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox30.UseVisualStyleBackColor = true;
			// 
			// _checkBox31
			// 
			_checkBox31.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBox31.Location = new System.Drawing.Point(62, 124);
			_checkBox31.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBox31.Name = "_checkBox31";
			_checkBox31.Size = new System.Drawing.Size(30, 30);
			_checkBox31.TabIndex = 134;
			_checkBox31.Tag = 31;
			_checkBox31.Text = "31";
			_checkBox31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBox31.UseVisualStyleBackColor = true;
			// 
			// _checkBoxLastDay
			// 
			_checkBoxLastDay.Appearance = System.Windows.Forms.Appearance.Button;
			_checkBoxLastDay.Location = new System.Drawing.Point(93, 124);
			_checkBoxLastDay.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
			_checkBoxLastDay.Name = "_checkBoxLastDay";
			_checkBoxLastDay.Size = new System.Drawing.Size(120, 30);
			_checkBoxLastDay.TabIndex = 135;
			_checkBoxLastDay.Tag = 99;
			_checkBoxLastDay.Text = "Letzter Tag";
			_checkBoxLastDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			_checkBoxLastDay.UseVisualStyleBackColor = true;
			// 
			// _radioButtonMonthlyIterationDays
			// 
			_radioButtonMonthlyIterationDays.Location = new System.Drawing.Point(10, 70);
			_radioButtonMonthlyIterationDays.Name = "_radioButtonMonthlyIterationDays";
			_radioButtonMonthlyIterationDays.Size = new System.Drawing.Size(140, 20);
			_radioButtonMonthlyIterationDays.TabIndex = 30;
			_radioButtonMonthlyIterationDays.TabStop = true;
			_radioButtonMonthlyIterationDays.Text = "Wiederhole an Tag(en)";
			_radioButtonMonthlyIterationDays.UseVisualStyleBackColor = true;
			_radioButtonMonthlyIterationDays.CheckedChanged += new System.EventHandler(RadioButtonMonthlyIterationDaysCheckedChanged);
			// 
			// _radioButtonMonthly
			// 
			_radioButtonMonthly.Checked = true;
			_radioButtonMonthly.Location = new System.Drawing.Point(10, 40);
			_radioButtonMonthly.Name = "_radioButtonMonthly";
			_radioButtonMonthly.Size = new System.Drawing.Size(60, 20);
			_radioButtonMonthly.TabIndex = 27;
			_radioButtonMonthly.TabStop = true;
			_radioButtonMonthly.UseVisualStyleBackColor = true;
			_radioButtonMonthly.CheckedChanged += new System.EventHandler(RadioButtonMonthlyCheckedChanged);
			// 
			// _comboBoxMonthlyDay
			// 
			_comboBoxMonthlyDay.DisplayMember = "DisplayText";
			_comboBoxMonthlyDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			_comboBoxMonthlyDay.FormattingEnabled = true;
			_comboBoxMonthlyDay.Items.AddRange(new object[] {
			"Montag",
			"Dienstag",
			"Mittwoch",
			"Donnerstag",
			"Freitag",
			"Samstag",
			"Sonntag",
			"Tag des Montas"});
			_comboBoxMonthlyDay.Location = new System.Drawing.Point(200, 40);
			_comboBoxMonthlyDay.Name = "_comboBoxMonthlyDay";
			_comboBoxMonthlyDay.Size = new System.Drawing.Size(121, 21);
			_comboBoxMonthlyDay.TabIndex = 29;
			// 
			// _comboBoxMonthlyIterationType
			// 
			_comboBoxMonthlyIterationType.DisplayMember = "DisplayText";
			_comboBoxMonthlyIterationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			_comboBoxMonthlyIterationType.FormattingEnabled = true;
			_comboBoxMonthlyIterationType.Items.AddRange(new object[] {
			"Jeden",
			"Am ersten",
			"Am zweiten",
			"Am dritten",
			"Am vierten",
			"Am fünften",
			"Am letzten"});
			_comboBoxMonthlyIterationType.Location = new System.Drawing.Point(70, 40);
			_comboBoxMonthlyIterationType.Name = "_comboBoxMonthlyIterationType";
			_comboBoxMonthlyIterationType.Size = new System.Drawing.Size(121, 21);
			_comboBoxMonthlyIterationType.TabIndex = 28;
			_comboBoxMonthlyIterationType.ValueMember = "Item";
			// 
			// label6
			// 
			label6.Location = new System.Drawing.Point(10, 10);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(50, 20);
			label6.TabIndex = 26;
			label6.Text = "Jeden";
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			label7.Location = new System.Drawing.Point(130, 10);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(100, 20);
			label7.TabIndex = 25;
			label7.Text = "Monat";
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// _numericUpDownMonthlyIteration
			// 
			_numericUpDownMonthlyIteration.Location = new System.Drawing.Point(70, 10);
			_numericUpDownMonthlyIteration.Name = "_numericUpDownMonthlyIteration";
			_numericUpDownMonthlyIteration.Size = new System.Drawing.Size(50, 20);
			_numericUpDownMonthlyIteration.TabIndex = 24;
			_numericUpDownMonthlyIteration.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// CustomIterationMonthlyBuilder
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_flowLayoutPanelDays);
			Controls.Add(_radioButtonMonthlyIterationDays);
			Controls.Add(_radioButtonMonthly);
			Controls.Add(_comboBoxMonthlyDay);
			Controls.Add(_comboBoxMonthlyIterationType);
			Controls.Add(label6);
			Controls.Add(label7);
			Controls.Add(_numericUpDownMonthlyIteration);
			Name = "CustomIterationMonthlyBuilder";
			Size = new System.Drawing.Size(550, 240);
			_flowLayoutPanelDays.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(_numericUpDownMonthlyIteration)).EndInit();
			ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanelDays;
		private System.Windows.Forms.CheckBox _checkBox01;
		private System.Windows.Forms.CheckBox _checkBox02;
		private System.Windows.Forms.CheckBox _checkBox03;
		private System.Windows.Forms.CheckBox _checkBox04;
		private System.Windows.Forms.CheckBox _checkBox05;
		private System.Windows.Forms.CheckBox _checkBox06;
		private System.Windows.Forms.CheckBox _checkBox07;
		private System.Windows.Forms.CheckBox _checkBox08;
		private System.Windows.Forms.CheckBox _checkBox09;
		private System.Windows.Forms.CheckBox _checkBox10;
		private System.Windows.Forms.CheckBox _checkBox11;
		private System.Windows.Forms.CheckBox _checkBox12;
		private System.Windows.Forms.CheckBox _checkBox13;
		private System.Windows.Forms.CheckBox _checkBox14;
		private System.Windows.Forms.CheckBox _checkBox15;
		private System.Windows.Forms.CheckBox _checkBox16;
		private System.Windows.Forms.CheckBox _checkBox17;
		private System.Windows.Forms.CheckBox _checkBox18;
		private System.Windows.Forms.CheckBox _checkBox19;
		private System.Windows.Forms.CheckBox _checkBox20;
		private System.Windows.Forms.CheckBox _checkBox21;
		private System.Windows.Forms.CheckBox _checkBox22;
		private System.Windows.Forms.CheckBox _checkBox23;
		private System.Windows.Forms.CheckBox _checkBox24;
		private System.Windows.Forms.CheckBox _checkBox25;
		private System.Windows.Forms.CheckBox _checkBox26;
		private System.Windows.Forms.CheckBox _checkBox27;
		private System.Windows.Forms.CheckBox _checkBox28;
		private System.Windows.Forms.CheckBox _checkBox29;
		private System.Windows.Forms.CheckBox _checkBox30;
		private System.Windows.Forms.CheckBox _checkBox31;
		private System.Windows.Forms.CheckBox _checkBoxLastDay;
		private System.Windows.Forms.RadioButton _radioButtonMonthlyIterationDays;
		private System.Windows.Forms.RadioButton _radioButtonMonthly;
		private System.Windows.Forms.ComboBox _comboBoxMonthlyDay;
		private System.Windows.Forms.ComboBox _comboBoxMonthlyIterationType;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown _numericUpDownMonthlyIteration;
	}
}
