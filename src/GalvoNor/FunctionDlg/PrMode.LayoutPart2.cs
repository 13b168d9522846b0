/*
 * Lays out part of the PrMode form (parameter rows, homing tab, 64-path tab) and wires their event
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace GalvoNor.FunctionDlg
{
    internal partial class PrMode : FunctionForm
    {
        #region Initialize

        /// <summary>
        /// Only sets properties, so every control must already be created before this runs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            //
            //cb_SNL_ACC
            //
            this.cb_SNL_ACC.TabIndex = 131;
            //
            // cb_SPL_ACC
            //
            this.cb_SPL_ACC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_SPL_ACC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_SPL_ACC.FormattingEnabled = true;
            this.cb_SPL_ACC.Location = new System.Drawing.Point(137, 280);
            this.cb_SPL_ACC.Name = "cb_SPL_ACC";
            this.cb_SPL_ACC.Size = new System.Drawing.Size(177, 22);
            this.cb_SPL_ACC.TabIndex = 63;
            // 
            // cb_NL_ACC
            // 
            this.cb_NL_ACC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_NL_ACC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_NL_ACC.FormattingEnabled = true;
            this.cb_NL_ACC.Location = new System.Drawing.Point(137, 247);
            this.cb_NL_ACC.Name = "cb_NL_ACC";
            this.cb_NL_ACC.Size = new System.Drawing.Size(177, 22);
            this.cb_NL_ACC.TabIndex = 62;
            // 
            // cb_PL_ACC
            // 
            this.cb_PL_ACC.BackColor = System.Drawing.SystemColors.Window;
            this.cb_PL_ACC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_PL_ACC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PL_ACC.FormattingEnabled = true;
            this.cb_PL_ACC.Location = new System.Drawing.Point(137, 215);
            this.cb_PL_ACC.Name = "cb_PL_ACC";
            this.cb_PL_ACC.Size = new System.Drawing.Size(177, 22);
            this.cb_PL_ACC.TabIndex = 61;
            // 
            // myButton65
            // 
            this.myButton65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton65.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton65.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton65.Location = new System.Drawing.Point(3, 633);
            this.myButton65.Name = "myButton65";
            this.myButton65.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton65.Size = new System.Drawing.Size(615, 31);
            this.myButton65.TabIndex = 60;
            this.myButton65.Text = "EV3事件：OFF\r\n";
            this.myButton65.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton65.UseVisualStyleBackColor = false;
            // 
            // myButton64
            // 
            this.myButton64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton64.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton64.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton64.Location = new System.Drawing.Point(3, 600);
            this.myButton64.Name = "myButton64";
            this.myButton64.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton64.Size = new System.Drawing.Size(615, 31);
            this.myButton64.TabIndex = 59;
            this.myButton64.Text = "EV2事件：OFF\r\n";
            this.myButton64.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton64.UseVisualStyleBackColor = false;
            // 
            // myButton63
            // 
            this.myButton63.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton63.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton63.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton63.Location = new System.Drawing.Point(3, 567);
            this.myButton63.Name = "myButton63";
            this.myButton63.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton63.Size = new System.Drawing.Size(615, 31);
            this.myButton63.TabIndex = 58;
            this.myButton63.Text = "EV1事件：OFF\r\n";
            this.myButton63.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton63.UseVisualStyleBackColor = false;
            // 
            // myButton62
            // 
            this.myButton62.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton62.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton62.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton62.Location = new System.Drawing.Point(3, 534);
            this.myButton62.Name = "myButton62";
            this.myButton62.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton62.Size = new System.Drawing.Size(615, 31);
            this.myButton62.TabIndex = 57;
            this.myButton62.Text = "EV4事件：ON\r\n";
            this.myButton62.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton62.UseVisualStyleBackColor = false;
            // 
            // myButton61
            // 
            this.myButton61.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton61.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton61.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton61.Location = new System.Drawing.Point(3, 501);
            this.myButton61.Name = "myButton61";
            this.myButton61.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton61.Size = new System.Drawing.Size(615, 31);
            this.myButton61.TabIndex = 56;
            this.myButton61.Text = "EV3事件：ON";
            this.myButton61.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton61.UseVisualStyleBackColor = false;
            // 
            // myButton60
            // 
            this.myButton60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton60.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton60.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton60.Location = new System.Drawing.Point(3, 667);
            this.myButton60.Name = "myButton60";
            this.myButton60.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton60.Size = new System.Drawing.Size(615, 31);
            this.myButton60.TabIndex = 55;
            this.myButton60.Text = "EV4事件：OFF";
            this.myButton60.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton60.UseVisualStyleBackColor = false;
            // 
            // myButton59
            // 
            this.myButton59.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton59.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton59.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton59.Location = new System.Drawing.Point(3, 467);
            this.myButton59.Name = "myButton59";
            this.myButton59.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton59.Size = new System.Drawing.Size(615, 31);
            this.myButton59.TabIndex = 54;
            this.myButton59.Text = "EV2事件：ON";
            this.myButton59.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton59.UseVisualStyleBackColor = false;
            // 
            // myButton58
            // 
            this.myButton58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton58.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton58.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton58.Location = new System.Drawing.Point(3, 434);
            this.myButton58.Name = "myButton58";
            this.myButton58.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton58.Size = new System.Drawing.Size(615, 31);
            this.myButton58.TabIndex = 53;
            this.myButton58.Text = "EV1事件：ON\r\n";
            this.myButton58.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton58.UseVisualStyleBackColor = false;
            // 
            // button38
            // 
            this.button38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button38.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button38.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button38.Location = new System.Drawing.Point(2, 408);
            this.button38.Name = "button38";
            this.button38.Size = new System.Drawing.Size(616, 23);
            this.button38.TabIndex = 52;
            this.button38.Text = "事件ON/OFF設定(PF83,PF84)";
            this.button38.UseVisualStyleBackColor = false;
            // 
            // myButton57
            // 
            this.myButton57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton57.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton57.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton57.Location = new System.Drawing.Point(3, 376);
            this.myButton57.Name = "myButton57";
            this.myButton57.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton57.Size = new System.Drawing.Size(615, 31);
            this.myButton57.TabIndex = 51;
            this.myButton57.Text = "STP：\r\n";
            this.myButton57.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton57.UseVisualStyleBackColor = false;
            // 
            // myButton56
            // 
            this.myButton56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton56.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton56.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton56.Location = new System.Drawing.Point(3, 343);
            this.myButton56.Name = "myButton56";
            this.myButton56.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton56.Size = new System.Drawing.Size(615, 31);
            this.myButton56.TabIndex = 50;
            this.myButton56.Text = "OVF：\r\n";
            this.myButton56.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton56.UseVisualStyleBackColor = false;
            // 
            // myButton55
            // 
            this.myButton55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton55.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton55.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton55.Location = new System.Drawing.Point(3, 310);
            this.myButton55.Name = "myButton55";
            this.myButton55.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton55.Size = new System.Drawing.Size(615, 31);
            this.myButton55.TabIndex = 49;
            this.myButton55.Text = "SNL：\r\n";
            this.myButton55.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton55.UseVisualStyleBackColor = false;
            // 
            // myButton54
            // 
            this.myButton54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton54.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton54.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton54.Location = new System.Drawing.Point(3, 277);
            this.myButton54.Name = "myButton54";
            this.myButton54.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton54.Size = new System.Drawing.Size(615, 31);
            this.myButton54.TabIndex = 48;
            this.myButton54.Text = "SPL：\r\n";
            this.myButton54.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton54.UseVisualStyleBackColor = false;
            // 
            // myButton53
            // 
            this.myButton53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton53.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton53.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton53.Location = new System.Drawing.Point(3, 211);
            this.myButton53.Name = "myButton53";
            this.myButton53.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton53.Size = new System.Drawing.Size(615, 31);
            this.myButton53.TabIndex = 47;
            this.myButton53.Text = "PL(CCWL)：";
            this.myButton53.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton53.UseVisualStyleBackColor = false;
            // 
            // myButton52
            // 
            this.myButton52.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton52.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton52.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton52.Location = new System.Drawing.Point(3, 244);
            this.myButton52.Name = "myButton52";
            this.myButton52.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton52.Size = new System.Drawing.Size(615, 31);
            this.myButton52.TabIndex = 46;
            this.myButton52.Text = "NL(CWL)：\r\n";
            this.myButton52.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton52.UseVisualStyleBackColor = false;
            // 
            // button37
            // 
            this.button37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button37.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button37.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button37.Location = new System.Drawing.Point(2, 185);
            this.button37.Name = "button37";
            this.button37.Size = new System.Drawing.Size(616, 23);
            this.button37.TabIndex = 45;
            this.button37.Text = "自動保護之減速時間(PF81)";
            this.button37.UseVisualStyleBackColor = false;
            // 
            // myButton51
            // 
            this.myButton51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton51.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton51.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton51.Location = new System.Drawing.Point(3, 152);
            this.myButton51.Name = "myButton51";
            this.myButton51.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton51.Size = new System.Drawing.Size(615, 31);
            this.myButton51.TabIndex = 44;
            this.myButton51.Text = "PF87軟體極限：反向";
            this.myButton51.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton51.UseVisualStyleBackColor = false;
            // 
            // myButton50
            // 
            this.myButton50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton50.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton50.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton50.Location = new System.Drawing.Point(3, 120);
            this.myButton50.Name = "myButton50";
            this.myButton50.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton50.Size = new System.Drawing.Size(615, 31);
            this.myButton50.TabIndex = 43;
            this.myButton50.Text = "PF86軟體極限：正向";
            this.myButton50.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton50.UseVisualStyleBackColor = false;
            // 
            // button36
            // 
            this.button36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button36.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button36.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button36.Location = new System.Drawing.Point(2, 94);
            this.button36.Name = "button36";
            this.button36.Size = new System.Drawing.Size(616, 23);
            this.button36.TabIndex = 42;
            this.button36.Text = "軟體極限";
            this.button36.UseVisualStyleBackColor = false;
            // 
            // myButton49
            // 
            this.myButton49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton49.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton49.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton49.Location = new System.Drawing.Point(3, 60);
            this.myButton49.Name = "myButton49";
            this.myButton49.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton49.Size = new System.Drawing.Size(615, 31);
            this.myButton49.TabIndex = 41;
            this.myButton49.Text = "PA07：電子齒輪比分母";
            this.myButton49.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton49.UseVisualStyleBackColor = false;
            // 
            // myButton48
            // 
            this.myButton48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton48.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton48.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton48.Location = new System.Drawing.Point(3, 27);
            this.myButton48.Name = "myButton48";
            this.myButton48.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton48.Size = new System.Drawing.Size(615, 31);
            this.myButton48.TabIndex = 39;
            this.myButton48.Text = "PA06：電子齒輪比分子";
            this.myButton48.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton48.UseVisualStyleBackColor = false;
            // 
            // button35
            // 
            this.button35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button35.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button35.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button35.Location = new System.Drawing.Point(2, 2);
            this.button35.Name = "button35";
            this.button35.Size = new System.Drawing.Size(616, 23);
            this.button35.TabIndex = 38;
            this.button35.Text = "電子齒輪比";
            this.button35.UseVisualStyleBackColor = false;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tabPage2.Controls.Add(this.but_READ3_Home);
            this.tabPage2.Controls.Add(this.but_WRITE3_Home);
            this.tabPage2.Controls.Add(this.panel_Home);
            this.tabPage2.Location = new System.Drawing.Point(14, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(644, 548);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "原點設定";
            // 
            // but_READ3_Home
            // 
            this.but_READ3_Home.Location = new System.Drawing.Point(56, 502);
            this.but_READ3_Home.Name = "but_READ3_Home";
            this.but_READ3_Home.Size = new System.Drawing.Size(115, 40);
            this.but_READ3_Home.TabIndex = 5;
            this.but_READ3_Home.Text = "讀取此畫面資料";
            this.but_READ3_Home.UseVisualStyleBackColor = true;
            this.but_READ3_Home.Click += new System.EventHandler(this.but_READ3_Home_Click);
            // 
            // but_WRITE3_Home
            // 
            this.but_WRITE3_Home.Location = new System.Drawing.Point(221, 502);
            this.but_WRITE3_Home.Name = "but_WRITE3_Home";
            this.but_WRITE3_Home.Size = new System.Drawing.Size(115, 40);
            this.but_WRITE3_Home.TabIndex = 4;
            this.but_WRITE3_Home.Text = "寫入此畫面資料";
            this.but_WRITE3_Home.UseVisualStyleBackColor = true;
            this.but_WRITE3_Home.Click += new System.EventHandler(this.but_WRITE3_Home_Click);
            // 
            // panel_Home
            // 
            this.panel_Home.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Home.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel_Home.Controls.Add(this.cb_homePA04_Z);
            this.panel_Home.Controls.Add(this.cb_homePA04_Y);
            this.panel_Home.Controls.Add(this.cb_Home_PRi);
            this.panel_Home.Controls.Add(this.panel28);
            this.panel_Home.Controls.Add(this.tb_Homebigdata_PE02);
            this.panel_Home.Controls.Add(this.tb_Home_PA09);
            this.panel_Home.Controls.Add(this.tb_Home_PA08);
            this.panel_Home.Controls.Add(this.cb_Home_DLY);
            this.panel_Home.Controls.Add(this.cb_Home_DEC);
            this.panel_Home.Controls.Add(this.cb_Home_ACC);
            this.panel_Home.Controls.Add(this.myButton47);
            this.panel_Home.Controls.Add(this.myButton46);
            this.panel_Home.Controls.Add(this.myButton45);
            this.panel_Home.Controls.Add(this.myButton44);
            this.panel_Home.Controls.Add(this.myButton43);
            this.panel_Home.Controls.Add(this.myButton42);
            this.panel_Home.Controls.Add(this.myButton41);
            this.panel_Home.Controls.Add(this.myButton40);
            this.panel_Home.Controls.Add(this.myButton39);
            this.panel_Home.Controls.Add(this.myButton38);
            this.panel_Home.Controls.Add(this.myButton37);
            this.panel_Home.Controls.Add(this.cb_homePA04_X);
            this.panel_Home.Controls.Add(this.myButton35);
            this.panel_Home.Controls.Add(this.button27);
            this.panel_Home.Controls.Add(this.button26);
            this.panel_Home.Controls.Add(this.button25);
            this.panel_Home.Location = new System.Drawing.Point(0, 0);
            this.panel_Home.Name = "panel_Home";
            this.panel_Home.Size = new System.Drawing.Size(647, 492);
            this.panel_Home.TabIndex = 1;
            this.panel_Home.Leave += new System.EventHandler(this.panel_Home_Leave);
            // 
            // cb_homePA04_Z
            // 
            this.cb_homePA04_Z.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_homePA04_Z.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_homePA04_Z.FormattingEnabled = true;
            this.cb_homePA04_Z.Location = new System.Drawing.Point(233, 93);
            this.cb_homePA04_Z.Name = "cb_homePA04_Z";
            this.cb_homePA04_Z.Size = new System.Drawing.Size(315, 22);
            this.cb_homePA04_Z.TabIndex = 148;
            // 
            // cb_homePA04_Y
            // 
            this.cb_homePA04_Y.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_homePA04_Y.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_homePA04_Y.FormattingEnabled = true;
            this.cb_homePA04_Y.Location = new System.Drawing.Point(233, 61);
            this.cb_homePA04_Y.Name = "cb_homePA04_Y";
            this.cb_homePA04_Y.Size = new System.Drawing.Size(315, 22);
            this.cb_homePA04_Y.TabIndex = 147;
            this.cb_homePA04_Y.SelectedIndexChanged += new System.EventHandler(this.cb_homePA04_Y_SelectedIndexChanged);
            // 
            // cb_Home_PRi
            // 
            this.cb_Home_PRi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_Home_PRi.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Home_PRi.FormattingEnabled = true;
            this.cb_Home_PRi.IntegralHeight = false;
            this.cb_Home_PRi.Location = new System.Drawing.Point(317, 241);
            this.cb_Home_PRi.MaxDropDownItems = 10;
            this.cb_Home_PRi.Name = "cb_Home_PRi";
            this.cb_Home_PRi.Size = new System.Drawing.Size(177, 22);
            this.cb_Home_PRi.TabIndex = 146;
            // 
            // panel28
            // 
            this.panel28.Controls.Add(this.rb_HomeStart);
            this.panel28.Controls.Add(this.rb_homeStop);
            this.panel28.Location = new System.Drawing.Point(230, 406);
            this.panel28.Name = "panel28";
            this.panel28.Size = new System.Drawing.Size(200, 48);
            this.panel28.TabIndex = 145;
            // 
            // rb_HomeStart
            // 
            this.rb_HomeStart.AutoSize = true;
            this.rb_HomeStart.Location = new System.Drawing.Point(3, 25);
            this.rb_HomeStart.Name = "rb_HomeStart";
            this.rb_HomeStart.Size = new System.Drawing.Size(132, 20);
            this.rb_HomeStart.TabIndex = 1;
            this.rb_HomeStart.Text = "1：開始原點復歸";
            this.rb_HomeStart.UseVisualStyleBackColor = true;
            // 
            // rb_homeStop
            // 
            this.rb_homeStop.AutoSize = true;
            this.rb_homeStop.Checked = true;
            this.rb_homeStop.Location = new System.Drawing.Point(3, 4);
            this.rb_homeStop.Name = "rb_homeStop";
            this.rb_homeStop.Size = new System.Drawing.Size(132, 20);
            this.rb_homeStop.TabIndex = 0;
            this.rb_homeStop.TabStop = true;
            this.rb_homeStop.Text = "0：不做原點復歸";
            this.rb_homeStop.UseVisualStyleBackColor = true;
            // 
            // tb_Homebigdata_PE02
            // 
            this.tb_Homebigdata_PE02.ForeColor = System.Drawing.Color.Red;
            this.tb_Homebigdata_PE02.Location = new System.Drawing.Point(230, 462);
            this.tb_Homebigdata_PE02.MaxLength = 11;
            this.tb_Homebigdata_PE02.Name = "tb_Homebigdata_PE02";
            this.tb_Homebigdata_PE02.Size = new System.Drawing.Size(141, 23);
            this.tb_Homebigdata_PE02.TabIndex = 144;
            this.tb_Homebigdata_PE02.Tag = "9";
            this.tb_Homebigdata_PE02.Text = "0";
            this.tb_Homebigdata_PE02.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tb_Homebigdata_PE02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tb_Homebigdata_PE02.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // tb_Home_PA09
            // 
            this.tb_Home_PA09.ForeColor = System.Drawing.Color.Red;
            this.tb_Home_PA09.Location = new System.Drawing.Point(259, 185);
            this.tb_Home_PA09.MaxLength = 11;
            this.tb_Home_PA09.Name = "tb_Home_PA09";
            this.tb_Home_PA09.Size = new System.Drawing.Size(141, 23);
            this.tb_Home_PA09.TabIndex = 143;
            this.tb_Home_PA09.Tag = "8";
            this.tb_Home_PA09.Text = "20";
            this.tb_Home_PA09.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tb_Home_PA09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tb_Home_PA09.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // tb_Home_PA08
            // 
            this.tb_Home_PA08.ForeColor = System.Drawing.Color.Red;
            this.tb_Home_PA08.Location = new System.Drawing.Point(259, 152);
            this.tb_Home_PA08.MaxLength = 11;
            this.tb_Home_PA08.Name = "tb_Home_PA08";
            this.tb_Home_PA08.Size = new System.Drawing.Size(141, 23);
            this.tb_Home_PA08.TabIndex = 142;
            this.tb_Home_PA08.Tag = "7";
            this.tb_Home_PA08.Text = "100";
            this.tb_Home_PA08.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tb_Home_PA08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tb_Home_PA08.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // cb_Home_DLY
            // 
            this.cb_Home_DLY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_Home_DLY.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Home_DLY.FormattingEnabled = true;
            this.cb_Home_DLY.Location = new System.Drawing.Point(230, 373);
            this.cb_Home_DLY.Name = "cb_Home_DLY";
            this.cb_Home_DLY.Size = new System.Drawing.Size(177, 22);
            this.cb_Home_DLY.TabIndex = 64;
            // 
            // cb_Home_DEC
            // 
            this.cb_Home_DEC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_Home_DEC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Home_DEC.FormattingEnabled = true;
            this.cb_Home_DEC.Location = new System.Drawing.Point(230, 304);
            this.cb_Home_DEC.Name = "cb_Home_DEC";
            this.cb_Home_DEC.Size = new System.Drawing.Size(177, 22);
            this.cb_Home_DEC.TabIndex = 63;
            // 
            // cb_Home_ACC
            // 
            this.cb_Home_ACC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_Home_ACC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Home_ACC.FormattingEnabled = true;
            this.cb_Home_ACC.Location = new System.Drawing.Point(230, 273);
            this.cb_Home_ACC.Name = "cb_Home_ACC";
            this.cb_Home_ACC.Size = new System.Drawing.Size(177, 22);
            this.cb_Home_ACC.TabIndex = 62;
            // 
            // myButton47
            // 
            this.myButton47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton47.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton47.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton47.Location = new System.Drawing.Point(4, 460);
            this.myButton47.Name = "myButton47";
            this.myButton47.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton47.Size = new System.Drawing.Size(618, 29);
            this.myButton47.TabIndex = 48;
            this.myButton47.Text = "PE02：原點定義值";
            this.myButton47.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton47.UseVisualStyleBackColor = false;
            // 
            // myButton46
            // 
            this.myButton46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton46.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton46.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton46.Location = new System.Drawing.Point(4, 403);
            this.myButton46.Name = "myButton46";
            this.myButton46.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton46.Size = new System.Drawing.Size(618, 54);
            this.myButton46.TabIndex = 47;
            this.myButton46.Text = "BOOT：啟動模式，當POWER ON時";
            this.myButton46.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton46.UseVisualStyleBackColor = false;
            // 
            // myButton45
            // 
            this.myButton45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton45.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton45.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton45.Location = new System.Drawing.Point(4, 371);
            this.myButton45.Name = "myButton45";
            this.myButton45.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton45.Size = new System.Drawing.Size(618, 29);
            this.myButton45.TabIndex = 46;
            this.myButton45.Text = "DLY：延遲時間";
            this.myButton45.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton45.UseVisualStyleBackColor = false;
            // 
            // myButton44
            // 
            this.myButton44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton44.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton44.Font = new System.Drawing.Font("Arial", 9F);
            this.myButton44.Location = new System.Drawing.Point(4, 333);
            this.myButton44.Name = "myButton44";
            this.myButton44.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton44.Size = new System.Drawing.Size(618, 35);
            this.myButton44.TabIndex = 45;
            this.myButton44.Text = "DEC2：第二段減速時間(與STP命令使用相同減速時間，於「一般參數設定」中「自動保護之減速時間」的STP設定)";
            this.myButton44.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton44.UseVisualStyleBackColor = false;
            // 
            // myButton43
            // 
            this.myButton43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton43.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton43.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton43.Location = new System.Drawing.Point(4, 301);
            this.myButton43.Name = "myButton43";
            this.myButton43.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton43.Size = new System.Drawing.Size(618, 29);
            this.myButton43.TabIndex = 44;
            this.myButton43.Text = "DEC1：第一段減速時間";
            this.myButton43.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton43.UseVisualStyleBackColor = false;
            // 
            // myButton42
            // 
            this.myButton42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton42.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton42.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton42.Location = new System.Drawing.Point(4, 270);
            this.myButton42.Name = "myButton42";
            this.myButton42.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton42.Size = new System.Drawing.Size(618, 29);
            this.myButton42.TabIndex = 43;
            this.myButton42.Text = "ACC：加速時間";
            this.myButton42.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton42.UseVisualStyleBackColor = false;
            // 
            // myButton41
            // 
            this.myButton41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton41.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton41.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton41.Location = new System.Drawing.Point(4, 238);
            this.myButton41.Name = "myButton41";
            this.myButton41.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton41.Size = new System.Drawing.Size(618, 29);
            this.myButton41.TabIndex = 42;
            this.myButton41.Text = "PATH：復歸完成後,執行指定的路徑                                                                                  (0:停止)";
            this.myButton41.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton41.UseVisualStyleBackColor = false;
            // 
            // myButton40
            // 
            this.myButton40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton40.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton40.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton40.Location = new System.Drawing.Point(4, 180);
            this.myButton40.Name = "myButton40";
            this.myButton40.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton40.Size = new System.Drawing.Size(618, 30);
            this.myButton40.TabIndex = 41;
            this.myButton40.Text = "PA09：第二段高速原點復歸速度設定";
            this.myButton40.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton40.UseVisualStyleBackColor = false;
            // 
            // myButton39
            // 
            this.myButton39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton39.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton39.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton39.Location = new System.Drawing.Point(4, 148);
            this.myButton39.Name = "myButton39";
            this.myButton39.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton39.Size = new System.Drawing.Size(618, 30);
            this.myButton39.TabIndex = 40;
            this.myButton39.Text = "PA08：第一段高速原點復歸速度設定";
            this.myButton39.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton39.UseVisualStyleBackColor = false;
            // 
            // myButton38
            // 
            this.myButton38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton38.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton38.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton38.Location = new System.Drawing.Point(4, 90);
            this.myButton38.Name = "myButton38";
            this.myButton38.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton38.Size = new System.Drawing.Size(618, 30);
            this.myButton38.TabIndex = 39;
            this.myButton38.Text = "Z=>極限設定：";
            this.myButton38.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton38.UseVisualStyleBackColor = false;
            // 
            // myButton37
            // 
            this.myButton37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton37.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton37.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton37.Location = new System.Drawing.Point(4, 58);
            this.myButton37.Name = "myButton37";
            this.myButton37.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton37.Size = new System.Drawing.Size(618, 30);
            this.myButton37.TabIndex = 38;
            this.myButton37.Text = "Y=>信號設定：";
            this.myButton37.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton37.UseVisualStyleBackColor = false;
            // 
            // cb_homePA04_X
            // 
            this.cb_homePA04_X.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_homePA04_X.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_homePA04_X.FormattingEnabled = true;
            this.cb_homePA04_X.Location = new System.Drawing.Point(233, 30);
            this.cb_homePA04_X.Name = "cb_homePA04_X";
            this.cb_homePA04_X.Size = new System.Drawing.Size(315, 22);
            this.cb_homePA04_X.TabIndex = 37;
            this.cb_homePA04_X.SelectedIndexChanged += new System.EventHandler(this.cb_homePA04_X_SelectedIndexChanged);
            // 
            // myButton35
            // 
            this.myButton35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myButton35.Cursor = System.Windows.Forms.Cursors.Default;
            this.myButton35.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myButton35.Location = new System.Drawing.Point(4, 27);
            this.myButton35.Name = "myButton35";
            this.myButton35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.myButton35.Size = new System.Drawing.Size(618, 30);
            this.myButton35.TabIndex = 36;
            this.myButton35.Text = "X=>復歸方式：";
            this.myButton35.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.myButton35.UseVisualStyleBackColor = false;
            // 
            // button27
            // 
            this.button27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button27.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button27.Location = new System.Drawing.Point(3, 212);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(620, 23);
            this.button27.TabIndex = 12;
            this.button27.Text = "原點復歸定義(PE01,PE02)";
            this.button27.UseVisualStyleBackColor = false;
            // 
            // button26
            // 
            this.button26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button26.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button26.Location = new System.Drawing.Point(3, 122);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(620, 23);
            this.button26.TabIndex = 11;
            this.button26.Text = "原點復歸速度設定(PA08,PA09)";
            this.button26.UseVisualStyleBackColor = false;
            // 
            // button25
            // 
            this.button25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button25.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button25.Location = new System.Drawing.Point(3, 1);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(620, 23);
            this.button25.TabIndex = 10;
            this.button25.Text = "原點復歸模式(PA04 )";
            this.button25.UseVisualStyleBackColor = false;
            // 
            // tabMainPage3
            // 
            this.tabMainPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.tabMainPage3.Controls.Add(this.lab_PE04);
            this.tabMainPage3.Controls.Add(this.lab_PE03);
            this.tabMainPage3.Controls.Add(this.but_PR64down);
            this.tabMainPage3.Controls.Add(this.btn_PR64up);
            this.tabMainPage3.Controls.Add(this.btn_WRITE4);
            this.tabMainPage3.Controls.Add(this.btn_READ4);
            this.tabMainPage3.Controls.Add(this.cb_typechoose);
            this.tabMainPage3.Controls.Add(this.btn_typemode);
            this.tabMainPage3.Controls.Add(this.tab_PR64);
            this.tabMainPage3.Location = new System.Drawing.Point(14, 4);
            this.tabMainPage3.Name = "tabMainPage3";
            this.tabMainPage3.Size = new System.Drawing.Size(644, 548);
            this.tabMainPage3.TabIndex = 3;
            this.tabMainPage3.Text = "64筆路徑規劃";
            // 
            // lab_PE04
            // 
            this.lab_PE04.AutoSize = true;
            this.lab_PE04.Location = new System.Drawing.Point(11, 521);
            this.lab_PE04.Name = "lab_PE04";
            this.lab_PE04.Size = new System.Drawing.Size(46, 16);
            this.lab_PE04.TabIndex = 16;
            this.lab_PE04.Text = "PE04:";
            // 
            // lab_PE03
            // 
            this.lab_PE03.AutoSize = true;
            this.lab_PE03.Location = new System.Drawing.Point(11, 502);
            this.lab_PE03.Name = "lab_PE03";
            this.lab_PE03.Size = new System.Drawing.Size(46, 16);
            this.lab_PE03.TabIndex = 15;
            this.lab_PE03.Text = "PE03:";
            // 
            // but_PR64down
            // 
            this.but_PR64down.Location = new System.Drawing.Point(461, 507);
            this.but_PR64down.Name = "but_PR64down";
            this.but_PR64down.Size = new System.Drawing.Size(46, 23);
            this.but_PR64down.TabIndex = 14;
            this.but_PR64down.Text = "==>";
            this.but_PR64down.UseVisualStyleBackColor = true;
            this.but_PR64down.Click += new System.EventHandler(this.but_PR64down_Click);
            // 
            // btn_PR64up
            // 
            this.btn_PR64up.Location = new System.Drawing.Point(396, 507);
            this.btn_PR64up.Name = "btn_PR64up";
            this.btn_PR64up.Size = new System.Drawing.Size(46, 23);
            this.btn_PR64up.TabIndex = 13;
            this.btn_PR64up.Text = "<==";
            this.btn_PR64up.UseVisualStyleBackColor = true;
            this.btn_PR64up.Click += new System.EventHandler(this.btn_PR64up_Click);
            // 
            // btn_WRITE4
            // 
            this.btn_WRITE4.Location = new System.Drawing.Point(295, 500);
            this.btn_WRITE4.Name = "btn_WRITE4";
            this.btn_WRITE4.Size = new System.Drawing.Size(80, 42);
            this.btn_WRITE4.TabIndex = 12;
            this.btn_WRITE4.Text = "寫入此筆路徑資料";
            this.btn_WRITE4.UseVisualStyleBackColor = true;
            this.btn_WRITE4.Click += new System.EventHandler(this.btn_WRITE4_writedata_Click);
            // 
            // btn_READ4
            // 
            this.btn_READ4.Location = new System.Drawing.Point(152, 500);
            this.btn_READ4.Name = "btn_READ4";
            this.btn_READ4.Size = new System.Drawing.Size(81, 42);
            this.btn_READ4.TabIndex = 11;
            this.btn_READ4.Text = "讀取此筆路徑資料";
            this.btn_READ4.UseVisualStyleBackColor = true;
            this.btn_READ4.Click += new System.EventHandler(this.btn_READ4_Click);
            // 
            // cb_typechoose
            // 
            this.cb_typechoose.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cb_typechoose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb_typechoose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_typechoose.FormattingEnabled = true;
            this.cb_typechoose.Items.AddRange(new object[] {
            "[0]:N/A",
            "[1]:SPEED定速控制",
            "[2]:SINGLE定位控制，完畢則停止",
            "[3]:AUTO定位控制，完畢則自動載入下一路徑",
            "[7]:JUMP TO PATH，跳到指定路徑",
            "[8]:WRITE 1 PARAMETER，寫入指定參數",
            "[A]:分度定位控制"});
            this.cb_typechoose.Location = new System.Drawing.Point(1, 24);
            this.cb_typechoose.Name = "cb_typechoose";
            this.cb_typechoose.Size = new System.Drawing.Size(640, 21);
            this.cb_typechoose.TabIndex = 0;
            this.cb_typechoose.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Combobox_DrawItem);
            this.cb_typechoose.SelectedIndexChanged += new System.EventHandler(this.cb_typechoose_SelectedIndexChanged);
            // 
            // btn_typemode
            // 
            this.btn_typemode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btn_typemode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_typemode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_typemode.Location = new System.Drawing.Point(1, 0);
            this.btn_typemode.Name = "btn_typemode";
            this.btn_typemode.Size = new System.Drawing.Size(640, 24);
            this.btn_typemode.TabIndex = 10;
            this.btn_typemode.Text = "PR#01TYPE路徑型式";
            this.btn_typemode.UseVisualStyleBackColor = false;
            this.btn_typemode.TextChanged += new System.EventHandler(this.Remember_PR64WriteData_btnTextChanged);
            // 
            // tab_PR64
            // 
            this.tab_PR64.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_PR64.Controls.Add(this.tabPage_TYPE0);
            this.tab_PR64.Controls.Add(this.tabPage_TYPE1);
            this.tab_PR64.Controls.Add(this.tabPage_TYPE2);
            this.tab_PR64.Controls.Add(this.tabPage_TYPE7);
            this.tab_PR64.Controls.Add(this.tabPage_TYPE8);
            this.tab_PR64.Controls.Add(this.tabPage_TYPEA);
            this.tab_PR64.Location = new System.Drawing.Point(-4, 21);
            this.tab_PR64.Multiline = true;
            this.tab_PR64.Name = "tab_PR64";
            this.tab_PR64.SelectedIndex = 0;
            this.tab_PR64.Size = new System.Drawing.Size(655, 473);
            this.tab_PR64.TabIndex = 0;
            // 
            // tabPage_TYPE0
            // 
            this.tabPage_TYPE0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPage_TYPE0.Controls.Add(this.button4);
            this.tabPage_TYPE0.Controls.Add(this.button3);
            this.tabPage_TYPE0.Controls.Add(this.button2);
            this.tabPage_TYPE0.Location = new System.Drawing.Point(4, 25);
            this.tabPage_TYPE0.Name = "tabPage_TYPE0";
            this.tabPage_TYPE0.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_TYPE0.Size = new System.Drawing.Size(647, 444);
            this.tabPage_TYPE0.TabIndex = 0;
            this.tabPage_TYPE0.Text = "tabPage4";
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(4, 308);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(640, 23);
            this.button4.TabIndex = 13;
            this.button4.Text = "資料";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(4, 150);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(640, 23);
            this.button3.TabIndex = 12;
            this.button3.Text = "時間速度設定";
            this.button3.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(4, -1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(640, 23);
            this.button2.TabIndex = 11;
            this.button2.Text = "OPT選項";
            this.button2.UseVisualStyleBackColor = false;
            // 
            // tabPage_TYPE1
            // 
            this.tabPage_TYPE1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tabPage_TYPE1.Controls.Add(this.panel8);
            this.tabPage_TYPE1.Controls.Add(this.tb1_bigdata);
            this.tabPage_TYPE1.Controls.Add(this.panel7);
            this.tabPage_TYPE1.Controls.Add(this.panel6);
            this.tabPage_TYPE1.Controls.Add(this.cb1_16PenDLY);
            this.tabPage_TYPE1.Controls.Add(this.cb1_16PenDEC);
            this.tabPage_TYPE1.Controls.Add(this.cb1_16PenACC);
            this.tabPage_TYPE1.Controls.Add(this.btntype1_data);
            this.tabPage_TYPE1.Controls.Add(this.btntype1_acc4);
            this.tabPage_TYPE1.Controls.Add(this.btntype1_acc2);
            this.tabPage_TYPE1.Controls.Add(this.btntype1_acc1);
            this.tabPage_TYPE1.Controls.Add(this.btntype1_opt1);
            this.tabPage_TYPE1.Controls.Add(this.btntype1_opt3);
            this.tabPage_TYPE1.Controls.Add(this.btntype1_opt2);
            this.tabPage_TYPE1.Controls.Add(this.button5);
            this.tabPage_TYPE1.Controls.Add(this.button7);
            this.tabPage_TYPE1.Controls.Add(this.button6);
            this.tabPage_TYPE1.Location = new System.Drawing.Point(4, 25);
            this.tabPage_TYPE1.Name = "tabPage_TYPE1";
            this.tabPage_TYPE1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_TYPE1.Size = new System.Drawing.Size(647, 444);
            this.tabPage_TYPE1.TabIndex = 1;
            this.tabPage_TYPE1.Text = "tabPage5";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.Radbtn1_opt3rpm);
            this.panel8.Controls.Add(this.Radbtn1_opt3PPS);
            this.panel8.Location = new System.Drawing.Point(327, 108);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(246, 21);
            this.panel8.TabIndex = 44;
            // 
            // Radbtn1_opt3rpm
            // 
            this.Radbtn1_opt3rpm.AutoSize = true;
            this.Radbtn1_opt3rpm.Checked = true;
            this.Radbtn1_opt3rpm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radbtn1_opt3rpm.Location = new System.Drawing.Point(4, 2);
            this.Radbtn1_opt3rpm.Name = "Radbtn1_opt3rpm";
            this.Radbtn1_opt3rpm.Size = new System.Drawing.Size(77, 19);
            this.Radbtn1_opt3rpm.TabIndex = 23;
            this.Radbtn1_opt3rpm.TabStop = true;
            this.Radbtn1_opt3rpm.Text = "0: 0.1rpm";
            this.Radbtn1_opt3rpm.UseVisualStyleBackColor = true;
            // 
            // Radbtn1_opt3PPS
            // 
            this.Radbtn1_opt3PPS.AutoSize = true;
            this.Radbtn1_opt3PPS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radbtn1_opt3PPS.Location = new System.Drawing.Point(98, 2);
            this.Radbtn1_opt3PPS.Name = "Radbtn1_opt3PPS";
            this.Radbtn1_opt3PPS.Size = new System.Drawing.Size(145, 19);
            this.Radbtn1_opt3PPS.TabIndex = 24;
            this.Radbtn1_opt3PPS.Text = "1: PPS(pulse per sec)";
            this.Radbtn1_opt3PPS.UseVisualStyleBackColor = true;
            // 
            // tb1_bigdata
            // 
            this.tb1_bigdata.ForeColor = System.Drawing.Color.Red;
            this.tb1_bigdata.Location = new System.Drawing.Point(161, 364);
            this.tb1_bigdata.MaxLength = 11;
            this.tb1_bigdata.Name = "tb1_bigdata";
            this.tb1_bigdata.Size = new System.Drawing.Size(134, 23);
            this.tb1_bigdata.TabIndex = 43;
            this.tb1_bigdata.Tag = "14";
            this.tb1_bigdata.Text = "0";
            this.tb1_bigdata.TextChanged += new System.EventHandler(this.ColorChange_TextChanged);
            this.tb1_bigdata.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress);
            this.tb1_bigdata.Validating += new System.ComponentModel.CancelEventHandler(this.tb_Validating);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.Radbtn1_opt2No);
            this.panel7.Controls.Add(this.Radbtn1_opt2YES);
            this.panel7.Location = new System.Drawing.Point(328, 70);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(200, 21);
            this.panel7.TabIndex = 41;
            // 
            // Radbtn1_opt2No
            // 
            this.Radbtn1_opt2No.AutoSize = true;
            this.Radbtn1_opt2No.Checked = true;
            this.Radbtn1_opt2No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radbtn1_opt2No.Location = new System.Drawing.Point(2, 1);
            this.Radbtn1_opt2No.Name = "Radbtn1_opt2No";
            this.Radbtn1_opt2No.Size = new System.Drawing.Size(54, 19);
            this.Radbtn1_opt2No.TabIndex = 23;
            this.Radbtn1_opt2No.TabStop = true;
            this.Radbtn1_opt2No.Text = "0: No";
            this.Radbtn1_opt2No.UseVisualStyleBackColor = true;
            // 
            // Radbtn1_opt2YES
            // 
            this.Radbtn1_opt2YES.AutoSize = true;
            this.Radbtn1_opt2YES.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radbtn1_opt2YES.Location = new System.Drawing.Point(96, 1);
            this.Radbtn1_opt2YES.Name = "Radbtn1_opt2YES";
            this.Radbtn1_opt2YES.Size = new System.Drawing.Size(58, 19);
            this.Radbtn1_opt2YES.TabIndex = 24;
            this.Radbtn1_opt2YES.Text = "1: Yes";
            this.Radbtn1_opt2YES.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.Radbtn1_opt1No);
            this.panel6.Controls.Add(this.Radbtn1_opt1YES);
            this.panel6.Location = new System.Drawing.Point(325, 31);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 18);
            this.panel6.TabIndex = 40;
            // 
            // Radbtn1_opt1No
            // 
            this.Radbtn1_opt1No.AutoSize = true;
            this.Radbtn1_opt1No.Checked = true;
            this.Radbtn1_opt1No.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radbtn1_opt1No.Location = new System.Drawing.Point(4, 0);
            this.Radbtn1_opt1No.Name = "Radbtn1_opt1No";
            this.Radbtn1_opt1No.Size = new System.Drawing.Size(54, 19);
            this.Radbtn1_opt1No.TabIndex = 1;
            this.Radbtn1_opt1No.TabStop = true;
            this.Radbtn1_opt1No.Text = "0: No";
            this.Radbtn1_opt1No.UseVisualStyleBackColor = true;
            // 
            // Radbtn1_opt1YES
            // 
            this.Radbtn1_opt1YES.AutoSize = true;
            this.Radbtn1_opt1YES.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Radbtn1_opt1YES.Location = new System.Drawing.Point(98, 0);
            this.Radbtn1_opt1YES.Name = "Radbtn1_opt1YES";
            this.Radbtn1_opt1YES.Size = new System.Drawing.Size(58, 19);
            this.Radbtn1_opt1YES.TabIndex = 2;
            this.Radbtn1_opt1YES.Text = "1: Yes";
            this.Radbtn1_opt1YES.UseVisualStyleBackColor = true;
            // 
            // cb1_16PenDLY
            // 
            this.cb1_16PenDLY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb1_16PenDLY.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb1_16PenDLY.FormattingEnabled = true;
            this.cb1_16PenDLY.Location = new System.Drawing.Point(260, 274);
            this.cb1_16PenDLY.Name = "cb1_16PenDLY";
            this.cb1_16PenDLY.Size = new System.Drawing.Size(140, 22);
            this.cb1_16PenDLY.TabIndex = 38;
            // 
            // cb1_16PenDEC
            // 
            this.cb1_16PenDEC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb1_16PenDEC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb1_16PenDEC.FormattingEnabled = true;
            this.cb1_16PenDEC.Location = new System.Drawing.Point(260, 234);
            this.cb1_16PenDEC.Name = "cb1_16PenDEC";
            this.cb1_16PenDEC.Size = new System.Drawing.Size(141, 22);
            this.cb1_16PenDEC.TabIndex = 36;
            // 
            // cb1_16PenACC
            // 
            this.cb1_16PenACC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cb1_16PenACC.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb1_16PenACC.FormattingEnabled = true;
            this.cb1_16PenACC.Location = new System.Drawing.Point(260, 195);
            this.cb1_16PenACC.Name = "cb1_16PenACC";
            this.cb1_16PenACC.Size = new System.Drawing.Size(141, 22);
            this.cb1_16PenACC.TabIndex = 35;
            // 
            // btntype1_data
            // 
            this.btntype1_data.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btntype1_data.Cursor = System.Windows.Forms.Cursors.Default;
            this.btntype1_data.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntype1_data.Location = new System.Drawing.Point(7, 360);
            this.btntype1_data.Name = "btntype1_data";
            this.btntype1_data.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btntype1_data.Size = new System.Drawing.Size(633, 33);
            this.btntype1_data.TabIndex = 34;
            this.btntype1_data.Text = "目標速度(0.1rpm or PPS)";
            this.btntype1_data.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btntype1_data.UseVisualStyleBackColor = false;
            // 
            // btntype1_acc4
            // 
            this.btntype1_acc4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btntype1_acc4.Cursor = System.Windows.Forms.Cursors.Default;
            this.btntype1_acc4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntype1_acc4.Location = new System.Drawing.Point(7, 269);
            this.btntype1_acc4.Name = "btntype1_acc4";
            this.btntype1_acc4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btntype1_acc4.Size = new System.Drawing.Size(633, 33);
            this.btntype1_acc4.TabIndex = 33;
            this.btntype1_acc4.Text = "DLY：延遲時間索引";
            this.btntype1_acc4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btntype1_acc4.UseVisualStyleBackColor = false;
            // 
            // btntype1_acc2
            // 
            this.btntype1_acc2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btntype1_acc2.Cursor = System.Windows.Forms.Cursors.Default;
            this.btntype1_acc2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntype1_acc2.Location = new System.Drawing.Point(7, 229);
            this.btntype1_acc2.Name = "btntype1_acc2";
            this.btntype1_acc2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btntype1_acc2.Size = new System.Drawing.Size(633, 33);
            this.btntype1_acc2.TabIndex = 31;
            this.btntype1_acc2.Text = "DEC：從額定速度(3000rpm)減速時間索引";
            this.btntype1_acc2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btntype1_acc2.UseVisualStyleBackColor = false;
            // 
            // btntype1_acc1
            // 
            this.btntype1_acc1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btntype1_acc1.Cursor = System.Windows.Forms.Cursors.Default;
            this.btntype1_acc1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntype1_acc1.Location = new System.Drawing.Point(7, 190);
            this.btntype1_acc1.Name = "btntype1_acc1";
            this.btntype1_acc1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btntype1_acc1.Size = new System.Drawing.Size(633, 33);
            this.btntype1_acc1.TabIndex = 30;
            this.btntype1_acc1.Text = "ACC：加速到額定速度(3000rpm)時間索引";
            this.btntype1_acc1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btntype1_acc1.UseVisualStyleBackColor = false;
            // 
            // btntype1_opt1
            // 
            this.btntype1_opt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btntype1_opt1.Cursor = System.Windows.Forms.Cursors.Default;
            this.btntype1_opt1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntype1_opt1.Location = new System.Drawing.Point(7, 26);
            this.btntype1_opt1.Name = "btntype1_opt1";
            this.btntype1_opt1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btntype1_opt1.Size = new System.Drawing.Size(633, 33);
            this.btntype1_opt1.TabIndex = 21;
            this.btntype1_opt1.Text = "INS:執行此PR時，是否插斷前一PR：";
            this.btntype1_opt1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btntype1_opt1.UseVisualStyleBackColor = false;
            // 
            // btntype1_opt3
            // 
            this.btntype1_opt3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btntype1_opt3.Cursor = System.Windows.Forms.Cursors.Default;
            this.btntype1_opt3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btntype1_opt3.Location = new System.Drawing.Point(7, 103);
            this.btntype1_opt3.Name = "btntype1_opt3";
            this.btntype1_opt3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btntype1_opt3.Size = new System.Drawing.Size(633, 33);
            this.btntype1_opt3.TabIndex = 25;
            this.btntype1_opt3.Text = "UNIT：單位：";
            this.btntype1_opt3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        }
        #endregion
    }
}
