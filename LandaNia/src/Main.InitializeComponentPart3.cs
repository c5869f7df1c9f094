/*
 * Continues the main form's layout setup, reading each control's properties from the form's
 * resources and attaching handlers for the fax and mail progress labels, the abort and send
 * buttons, and the send options.
 */
using System;
using System.Management;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;

using Microsoft.Win32;
using Publisher = Microsoft.Office.Interop.Publisher;
using System.Drawing;
using SHDocVw;


namespace LandaNia
{
    /// <summary>
    /// Klasse mit den ganzen Eigenschaften für das Hauptfenster
    /// </summary>
    public partial class Main : System.Windows.Forms.Form
    {
        #region windows Code
        /// <summary>
        /// Every value is looked up under a "name.Property" key. A missing key returns null, so the
        /// casts to value types such as int or bool would throw.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Main));
            this.lblCurProgressFax.Image = ((System.Drawing.Image)(resources.GetObject("lblCurProgressFax.Image")));
            this.lblCurProgressFax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurProgressFax.ImageAlign")));
            this.lblCurProgressFax.ImageIndex = ((int)(resources.GetObject("lblCurProgressFax.ImageIndex")));
            this.lblCurProgressFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCurProgressFax.ImeMode")));
            this.lblCurProgressFax.Location = ((System.Drawing.Point)(resources.GetObject("lblCurProgressFax.Location")));
            this.lblCurProgressFax.Name = "lblCurProgressFax";
            this.lblCurProgressFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCurProgressFax.RightToLeft")));
            this.lblCurProgressFax.Size = ((System.Drawing.Size)(resources.GetObject("lblCurProgressFax.Size")));
            this.lblCurProgressFax.TabIndex = ((int)(resources.GetObject("lblCurProgressFax.TabIndex")));
            this.lblCurProgressFax.Text = resources.GetString("lblCurProgressFax.Text");
            this.lblCurProgressFax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurProgressFax.TextAlign")));
            this.toolTip.SetToolTip(this.lblCurProgressFax, resources.GetString("lblCurProgressFax.ToolTip"));
            this.lblCurProgressFax.Visible = ((bool)(resources.GetObject("lblCurProgressFax.Visible")));
            this.lblCurProgressFax.MouseEnter += new System.EventHandler(this.Monitoring_UpdateToolTip);
            // 
            // lblPrevProgressFax
            // 
            this.lblPrevProgressFax.AccessibleDescription = resources.GetString("lblPrevProgressFax.AccessibleDescription");
            this.lblPrevProgressFax.AccessibleName = resources.GetString("lblPrevProgressFax.AccessibleName");
            this.lblPrevProgressFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPrevProgressFax.Anchor")));
            this.lblPrevProgressFax.AutoSize = ((bool)(resources.GetObject("lblPrevProgressFax.AutoSize")));
            this.lblPrevProgressFax.CutOffText = ".";
            this.lblPrevProgressFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPrevProgressFax.Dock")));
            this.lblPrevProgressFax.Enabled = ((bool)(resources.GetObject("lblPrevProgressFax.Enabled")));
            this.lblPrevProgressFax.Font = ((System.Drawing.Font)(resources.GetObject("lblPrevProgressFax.Font")));
            this.lblPrevProgressFax.Image = ((System.Drawing.Image)(resources.GetObject("lblPrevProgressFax.Image")));
            this.lblPrevProgressFax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrevProgressFax.ImageAlign")));
            this.lblPrevProgressFax.ImageIndex = ((int)(resources.GetObject("lblPrevProgressFax.ImageIndex")));
            this.lblPrevProgressFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPrevProgressFax.ImeMode")));
            this.lblPrevProgressFax.Location = ((System.Drawing.Point)(resources.GetObject("lblPrevProgressFax.Location")));
            this.lblPrevProgressFax.Name = "lblPrevProgressFax";
            this.lblPrevProgressFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPrevProgressFax.RightToLeft")));
            this.lblPrevProgressFax.Size = ((System.Drawing.Size)(resources.GetObject("lblPrevProgressFax.Size")));
            this.lblPrevProgressFax.TabIndex = ((int)(resources.GetObject("lblPrevProgressFax.TabIndex")));
            this.lblPrevProgressFax.Text = resources.GetString("lblPrevProgressFax.Text");
            this.lblPrevProgressFax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrevProgressFax.TextAlign")));
            this.toolTip.SetToolTip(this.lblPrevProgressFax, resources.GetString("lblPrevProgressFax.ToolTip"));
            this.lblPrevProgressFax.Visible = ((bool)(resources.GetObject("lblPrevProgressFax.Visible")));
            this.lblPrevProgressFax.MouseEnter += new System.EventHandler(this.Monitoring_UpdateToolTip);
            // 
            // panel7
            // 
            this.panel7.AccessibleDescription = resources.GetString("panel7.AccessibleDescription");
            this.panel7.AccessibleName = resources.GetString("panel7.AccessibleName");
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel7.Anchor")));
            this.panel7.AutoScroll = ((bool)(resources.GetObject("panel7.AutoScroll")));
            this.panel7.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel7.AutoScrollMargin")));
            this.panel7.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel7.AutoScrollMinSize")));
            this.panel7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel7.BackgroundImage")));
            this.panel7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel7.Dock")));
            this.panel7.Enabled = ((bool)(resources.GetObject("panel7.Enabled")));
            this.panel7.Font = ((System.Drawing.Font)(resources.GetObject("panel7.Font")));
            this.panel7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel7.ImeMode")));
            this.panel7.Location = ((System.Drawing.Point)(resources.GetObject("panel7.Location")));
            this.panel7.Name = "panel7";
            this.panel7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel7.RightToLeft")));
            this.panel7.Size = ((System.Drawing.Size)(resources.GetObject("panel7.Size")));
            this.panel7.TabIndex = ((int)(resources.GetObject("panel7.TabIndex")));
            this.panel7.Text = resources.GetString("panel7.Text");
            this.toolTip.SetToolTip(this.panel7, resources.GetString("panel7.ToolTip"));
            this.panel7.Visible = ((bool)(resources.GetObject("panel7.Visible")));
            // 
            // grpBoxMonitoringEmail
            // 
            this.grpBoxMonitoringEmail.AccessibleDescription = resources.GetString("grpBoxMonitoringEmail.AccessibleDescription");
            this.grpBoxMonitoringEmail.AccessibleName = resources.GetString("grpBoxMonitoringEmail.AccessibleName");
            this.grpBoxMonitoringEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpBoxMonitoringEmail.Anchor")));
            this.grpBoxMonitoringEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpBoxMonitoringEmail.BackgroundImage")));
            this.grpBoxMonitoringEmail.Controls.Add(this.lblCurProgressMail);
            this.grpBoxMonitoringEmail.Controls.Add(this.lblPrevProgressMail);
            this.grpBoxMonitoringEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpBoxMonitoringEmail.Dock")));
            this.grpBoxMonitoringEmail.Enabled = ((bool)(resources.GetObject("grpBoxMonitoringEmail.Enabled")));
            this.grpBoxMonitoringEmail.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpBoxMonitoringEmail.Font = ((System.Drawing.Font)(resources.GetObject("grpBoxMonitoringEmail.Font")));
            this.grpBoxMonitoringEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpBoxMonitoringEmail.ImeMode")));
            this.grpBoxMonitoringEmail.Location = ((System.Drawing.Point)(resources.GetObject("grpBoxMonitoringEmail.Location")));
            this.grpBoxMonitoringEmail.Name = "grpBoxMonitoringEmail";
            this.grpBoxMonitoringEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpBoxMonitoringEmail.RightToLeft")));
            this.grpBoxMonitoringEmail.Size = ((System.Drawing.Size)(resources.GetObject("grpBoxMonitoringEmail.Size")));
            this.grpBoxMonitoringEmail.TabIndex = ((int)(resources.GetObject("grpBoxMonitoringEmail.TabIndex")));
            this.grpBoxMonitoringEmail.TabStop = false;
            this.grpBoxMonitoringEmail.Text = resources.GetString("grpBoxMonitoringEmail.Text");
            this.toolTip.SetToolTip(this.grpBoxMonitoringEmail, resources.GetString("grpBoxMonitoringEmail.ToolTip"));
            this.grpBoxMonitoringEmail.Visible = ((bool)(resources.GetObject("grpBoxMonitoringEmail.Visible")));
            // 
            // lblCurProgressMail
            // 
            this.lblCurProgressMail.AccessibleDescription = resources.GetString("lblCurProgressMail.AccessibleDescription");
            this.lblCurProgressMail.AccessibleName = resources.GetString("lblCurProgressMail.AccessibleName");
            this.lblCurProgressMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCurProgressMail.Anchor")));
            this.lblCurProgressMail.AutoSize = ((bool)(resources.GetObject("lblCurProgressMail.AutoSize")));
            this.lblCurProgressMail.CutOffText = ".";
            this.lblCurProgressMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCurProgressMail.Dock")));
            this.lblCurProgressMail.Enabled = ((bool)(resources.GetObject("lblCurProgressMail.Enabled")));
            this.lblCurProgressMail.Font = ((System.Drawing.Font)(resources.GetObject("lblCurProgressMail.Font")));
            this.lblCurProgressMail.Image = ((System.Drawing.Image)(resources.GetObject("lblCurProgressMail.Image")));
            this.lblCurProgressMail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurProgressMail.ImageAlign")));
            this.lblCurProgressMail.ImageIndex = ((int)(resources.GetObject("lblCurProgressMail.ImageIndex")));
            this.lblCurProgressMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCurProgressMail.ImeMode")));
            this.lblCurProgressMail.Location = ((System.Drawing.Point)(resources.GetObject("lblCurProgressMail.Location")));
            this.lblCurProgressMail.Name = "lblCurProgressMail";
            this.lblCurProgressMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCurProgressMail.RightToLeft")));
            this.lblCurProgressMail.Size = ((System.Drawing.Size)(resources.GetObject("lblCurProgressMail.Size")));
            this.lblCurProgressMail.TabIndex = ((int)(resources.GetObject("lblCurProgressMail.TabIndex")));
            this.lblCurProgressMail.Text = resources.GetString("lblCurProgressMail.Text");
            this.lblCurProgressMail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurProgressMail.TextAlign")));
            this.toolTip.SetToolTip(this.lblCurProgressMail, resources.GetString("lblCurProgressMail.ToolTip"));
            this.lblCurProgressMail.Visible = ((bool)(resources.GetObject("lblCurProgressMail.Visible")));
            this.lblCurProgressMail.MouseEnter += new System.EventHandler(this.Monitoring_UpdateToolTip);
            // 
            // lblPrevProgressMail
            // 
            this.lblPrevProgressMail.AccessibleDescription = resources.GetString("lblPrevProgressMail.AccessibleDescription");
            this.lblPrevProgressMail.AccessibleName = resources.GetString("lblPrevProgressMail.AccessibleName");
            this.lblPrevProgressMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPrevProgressMail.Anchor")));
            this.lblPrevProgressMail.AutoSize = ((bool)(resources.GetObject("lblPrevProgressMail.AutoSize")));
            this.lblPrevProgressMail.CutOffText = ".";
            this.lblPrevProgressMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPrevProgressMail.Dock")));
            this.lblPrevProgressMail.Enabled = ((bool)(resources.GetObject("lblPrevProgressMail.Enabled")));
            this.lblPrevProgressMail.Font = ((System.Drawing.Font)(resources.GetObject("lblPrevProgressMail.Font")));
            this.lblPrevProgressMail.Image = ((System.Drawing.Image)(resources.GetObject("lblPrevProgressMail.Image")));
            this.lblPrevProgressMail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrevProgressMail.ImageAlign")));
            this.lblPrevProgressMail.ImageIndex = ((int)(resources.GetObject("lblPrevProgressMail.ImageIndex")));
            this.lblPrevProgressMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPrevProgressMail.ImeMode")));
            this.lblPrevProgressMail.Location = ((System.Drawing.Point)(resources.GetObject("lblPrevProgressMail.Location")));
            this.lblPrevProgressMail.Name = "lblPrevProgressMail";
            this.lblPrevProgressMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPrevProgressMail.RightToLeft")));
            this.lblPrevProgressMail.ShowMask = null;
            this.lblPrevProgressMail.Size = ((System.Drawing.Size)(resources.GetObject("lblPrevProgressMail.Size")));
            this.lblPrevProgressMail.TabIndex = ((int)(resources.GetObject("lblPrevProgressMail.TabIndex")));
            this.lblPrevProgressMail.Text = resources.GetString("lblPrevProgressMail.Text");
            this.lblPrevProgressMail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPrevProgressMail.TextAlign")));
            this.toolTip.SetToolTip(this.lblPrevProgressMail, resources.GetString("lblPrevProgressMail.ToolTip"));
            this.lblPrevProgressMail.Visible = ((bool)(resources.GetObject("lblPrevProgressMail.Visible")));
            this.lblPrevProgressMail.MouseEnter += new System.EventHandler(this.Monitoring_UpdateToolTip);
            // 
            // lblProInfo
            // 
            this.lblProInfo.AccessibleDescription = resources.GetString("lblProInfo.AccessibleDescription");
            this.lblProInfo.AccessibleName = resources.GetString("lblProInfo.AccessibleName");
            this.lblProInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblProInfo.Anchor")));
            this.lblProInfo.AutoSize = ((bool)(resources.GetObject("lblProInfo.AutoSize")));
            this.lblProInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblProInfo.Dock")));
            this.lblProInfo.Enabled = ((bool)(resources.GetObject("lblProInfo.Enabled")));
            this.lblProInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblProInfo.Font")));
            this.lblProInfo.ForeColor = System.Drawing.Color.Red;
            this.lblProInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblProInfo.Image")));
            this.lblProInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProInfo.ImageAlign")));
            this.lblProInfo.ImageIndex = ((int)(resources.GetObject("lblProInfo.ImageIndex")));
            this.lblProInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblProInfo.ImeMode")));
            this.lblProInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblProInfo.Location")));
            this.lblProInfo.Name = "lblProInfo";
            this.lblProInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblProInfo.RightToLeft")));
            this.lblProInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblProInfo.Size")));
            this.lblProInfo.TabIndex = ((int)(resources.GetObject("lblProInfo.TabIndex")));
            this.lblProInfo.Text = resources.GetString("lblProInfo.Text");
            this.lblProInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblProInfo.TextAlign")));
            this.toolTip.SetToolTip(this.lblProInfo, resources.GetString("lblProInfo.ToolTip"));
            this.lblProInfo.Visible = ((bool)(resources.GetObject("lblProInfo.Visible")));
            // 
            // btnAbort
            // 
            this.btnAbort.AccessibleDescription = resources.GetString("btnAbort.AccessibleDescription");
            this.btnAbort.AccessibleName = resources.GetString("btnAbort.AccessibleName");
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbort.Anchor")));
            this.btnAbort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAbort.BackgroundImage")));
            this.btnAbort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbort.Dock")));
            this.btnAbort.Enabled = ((bool)(resources.GetObject("btnAbort.Enabled")));
            this.btnAbort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAbort.FlatStyle")));
            this.btnAbort.Font = ((System.Drawing.Font)(resources.GetObject("btnAbort.Font")));
            this.btnAbort.Image = ((System.Drawing.Image)(resources.GetObject("btnAbort.Image")));
            this.btnAbort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbort.ImageAlign")));
            this.btnAbort.ImageIndex = ((int)(resources.GetObject("btnAbort.ImageIndex")));
            this.btnAbort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbort.ImeMode")));
            this.btnAbort.Location = ((System.Drawing.Point)(resources.GetObject("btnAbort.Location")));
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbort.RightToLeft")));
            this.btnAbort.Size = ((System.Drawing.Size)(resources.GetObject("btnAbort.Size")));
            this.btnAbort.TabIndex = ((int)(resources.GetObject("btnAbort.TabIndex")));
            this.btnAbort.Text = resources.GetString("btnAbort.Text");
            this.btnAbort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbort.TextAlign")));
            this.toolTip.SetToolTip(this.btnAbort, resources.GetString("btnAbort.ToolTip"));
            this.btnAbort.Visible = ((bool)(resources.GetObject("btnAbort.Visible")));
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            this.btnAbort.MouseEnter += new System.EventHandler(this.btnAbort_MouseEnter);
            this.btnAbort.MouseLeave += new System.EventHandler(this.btnAbort_MouseLeave);
            // 
            // btnSend
            // 
            this.btnSend.AccessibleDescription = resources.GetString("btnSend.AccessibleDescription");
            this.btnSend.AccessibleName = resources.GetString("btnSend.AccessibleName");
            this.btnSend.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSend.Anchor")));
            this.btnSend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSend.BackgroundImage")));
            this.btnSend.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSend.Dock")));
            this.btnSend.Enabled = ((bool)(resources.GetObject("btnSend.Enabled")));
            this.btnSend.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSend.FlatStyle")));
            this.btnSend.Font = ((System.Drawing.Font)(resources.GetObject("btnSend.Font")));
            this.btnSend.Image = ((System.Drawing.Image)(resources.GetObject("btnSend.Image")));
            this.btnSend.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSend.ImageAlign")));
            this.btnSend.ImageIndex = ((int)(resources.GetObject("btnSend.ImageIndex")));
            this.btnSend.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSend.ImeMode")));
            this.btnSend.Location = ((System.Drawing.Point)(resources.GetObject("btnSend.Location")));
            this.btnSend.Name = "btnSend";
            this.btnSend.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSend.RightToLeft")));
            this.btnSend.Size = ((System.Drawing.Size)(resources.GetObject("btnSend.Size")));
            this.btnSend.TabIndex = ((int)(resources.GetObject("btnSend.TabIndex")));
            this.btnSend.Text = resources.GetString("btnSend.Text");
            this.btnSend.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSend.TextAlign")));
            this.toolTip.SetToolTip(this.btnSend, resources.GetString("btnSend.ToolTip"));
            this.btnSend.Visible = ((bool)(resources.GetObject("btnSend.Visible")));
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // pnlSendOptions
            // 
            this.pnlSendOptions.AccessibleDescription = resources.GetString("pnlSendOptions.AccessibleDescription");
            this.pnlSendOptions.AccessibleName = resources.GetString("pnlSendOptions.AccessibleName");
            this.pnlSendOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlSendOptions.Anchor")));
            this.pnlSendOptions.AutoScroll = ((bool)(resources.GetObject("pnlSendOptions.AutoScroll")));
            this.pnlSendOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlSendOptions.AutoScrollMargin")));
            this.pnlSendOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlSendOptions.AutoScrollMinSize")));
            this.pnlSendOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSendOptions.BackgroundImage")));
            this.pnlSendOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSendOptions.Controls.Add(this.linkEmailRecovery);
            this.pnlSendOptions.Controls.Add(this.rdBtnRecoverBouncedEmails);
            this.pnlSendOptions.Controls.Add(this.pnlLandaniaSendingOverview);
            this.pnlSendOptions.Controls.Add(this.linkMailAnalyseOptions);
            this.pnlSendOptions.Controls.Add(this.linkFaxOptions);
            this.pnlSendOptions.Controls.Add(this.linkMailOptions);
            this.pnlSendOptions.Controls.Add(this.linkPrintingOptions);
            this.pnlSendOptions.Controls.Add(this.rdBtnCheckEMailAddresses);
            this.pnlSendOptions.Controls.Add(this.rdBtnOnlyLetter);
            this.pnlSendOptions.Controls.Add(this.rdBtnOnlyFax);
            this.pnlSendOptions.Controls.Add(this.rdBtnOnlyMail);
            this.pnlSendOptions.Controls.Add(this.rdBtnOptimalDelivery);
            this.pnlSendOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlSendOptions.Dock")));
            this.pnlSendOptions.Enabled = ((bool)(resources.GetObject("pnlSendOptions.Enabled")));
            this.pnlSendOptions.Font = ((System.Drawing.Font)(resources.GetObject("pnlSendOptions.Font")));
            this.pnlSendOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlSendOptions.ImeMode")));
            this.pnlSendOptions.Location = ((System.Drawing.Point)(resources.GetObject("pnlSendOptions.Location")));
            this.pnlSendOptions.Name = "pnlSendOptions";
            this.pnlSendOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlSendOptions.RightToLeft")));
            this.pnlSendOptions.Size = ((System.Drawing.Size)(resources.GetObject("pnlSendOptions.Size")));
            this.pnlSendOptions.TabIndex = ((int)(resources.GetObject("pnlSendOptions.TabIndex")));
            this.pnlSendOptions.Text = resources.GetString("pnlSendOptions.Text");
            this.toolTip.SetToolTip(this.pnlSendOptions, resources.GetString("pnlSendOptions.ToolTip"));
            this.pnlSendOptions.Visible = ((bool)(resources.GetObject("pnlSendOptions.Visible")));
            // 
            // linkEmailRecovery
            // 
            this.linkEmailRecovery.AccessibleDescription = resources.GetString("linkEmailRecovery.AccessibleDescription");
            this.linkEmailRecovery.AccessibleName = resources.GetString("linkEmailRecovery.AccessibleName");
            this.linkEmailRecovery.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkEmailRecovery.Anchor")));
            this.linkEmailRecovery.AutoSize = ((bool)(resources.GetObject("linkEmailRecovery.AutoSize")));
            this.linkEmailRecovery.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkEmailRecovery.Dock")));
            this.linkEmailRecovery.Enabled = ((bool)(resources.GetObject("linkEmailRecovery.Enabled")));
            this.linkEmailRecovery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.linkEmailRecovery.Font = ((System.Drawing.Font)(resources.GetObject("linkEmailRecovery.Font")));
            this.linkEmailRecovery.Image = ((System.Drawing.Image)(resources.GetObject("linkEmailRecovery.Image")));
            this.linkEmailRecovery.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkEmailRecovery.ImageAlign")));
            this.linkEmailRecovery.ImageIndex = ((int)(resources.GetObject("linkEmailRecovery.ImageIndex")));
            this.linkEmailRecovery.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkEmailRecovery.ImeMode")));
            this.linkEmailRecovery.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkEmailRecovery.LinkArea")));
            this.linkEmailRecovery.Location = ((System.Drawing.Point)(resources.GetObject("linkEmailRecovery.Location")));
            this.linkEmailRecovery.Name = "linkEmailRecovery";
            this.linkEmailRecovery.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkEmailRecovery.RightToLeft")));
            this.linkEmailRecovery.Size = ((System.Drawing.Size)(resources.GetObject("linkEmailRecovery.Size")));
            this.linkEmailRecovery.TabIndex = ((int)(resources.GetObject("linkEmailRecovery.TabIndex")));
            this.linkEmailRecovery.TabStop = true;
            this.linkEmailRecovery.Text = resources.GetString("linkEmailRecovery.Text");
            this.linkEmailRecovery.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkEmailRecovery.TextAlign")));
            this.toolTip.SetToolTip(this.linkEmailRecovery, resources.GetString("linkEmailRecovery.ToolTip"));
            this.linkEmailRecovery.Visible = ((bool)(resources.GetObject("linkEmailRecovery.Visible")));
            this.linkEmailRecovery.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEmailRecovery_LinkClicked);
            // 
            // rdBtnRecoverBouncedEmails
            // 
            this.rdBtnRecoverBouncedEmails.AccessibleDescription = resources.GetString("rdBtnRecoverBouncedEmails.AccessibleDescription");
            this.rdBtnRecoverBouncedEmails.AccessibleName = resources.GetString("rdBtnRecoverBouncedEmails.AccessibleName");
            this.rdBtnRecoverBouncedEmails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnRecoverBouncedEmails.Anchor")));
            this.rdBtnRecoverBouncedEmails.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnRecoverBouncedEmails.Appearance")));
            this.rdBtnRecoverBouncedEmails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnRecoverBouncedEmails.BackgroundImage")));
            this.rdBtnRecoverBouncedEmails.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnRecoverBouncedEmails.CheckAlign")));
            this.rdBtnRecoverBouncedEmails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnRecoverBouncedEmails.Dock")));
            this.rdBtnRecoverBouncedEmails.Enabled = ((bool)(resources.GetObject("rdBtnRecoverBouncedEmails.Enabled")));
            this.rdBtnRecoverBouncedEmails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnRecoverBouncedEmails.FlatStyle")));
            this.rdBtnRecoverBouncedEmails.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnRecoverBouncedEmails.Font")));
            this.rdBtnRecoverBouncedEmails.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnRecoverBouncedEmails.Image")));
            this.rdBtnRecoverBouncedEmails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnRecoverBouncedEmails.ImageAlign")));
            this.rdBtnRecoverBouncedEmails.ImageIndex = ((int)(resources.GetObject("rdBtnRecoverBouncedEmails.ImageIndex")));
            this.rdBtnRecoverBouncedEmails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnRecoverBouncedEmails.ImeMode")));
            this.rdBtnRecoverBouncedEmails.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnRecoverBouncedEmails.Location")));
            this.rdBtnRecoverBouncedEmails.Name = "rdBtnRecoverBouncedEmails";
            this.rdBtnRecoverBouncedEmails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnRecoverBouncedEmails.RightToLeft")));
            this.rdBtnRecoverBouncedEmails.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnRecoverBouncedEmails.Size")));
            this.rdBtnRecoverBouncedEmails.TabIndex = ((int)(resources.GetObject("rdBtnRecoverBouncedEmails.TabIndex")));
            this.rdBtnRecoverBouncedEmails.Text = resources.GetString("rdBtnRecoverBouncedEmails.Text");
            this.rdBtnRecoverBouncedEmails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnRecoverBouncedEmails.TextAlign")));
            this.toolTip.SetToolTip(this.rdBtnRecoverBouncedEmails, resources.GetString("rdBtnRecoverBouncedEmails.ToolTip"));
            this.rdBtnRecoverBouncedEmails.Visible = ((bool)(resources.GetObject("rdBtnRecoverBouncedEmails.Visible")));
            this.rdBtnRecoverBouncedEmails.CheckedChanged += new System.EventHandler(this.rdBtnRecoverBouncedEmails_CheckedChanged);
            // 
            // pnlLandaniaSendingOverview
            // 
            this.pnlLandaniaSendingOverview.AccessibleDescription = resources.GetString("pnlLandaniaSendingOverview.AccessibleDescription");
            this.pnlLandaniaSendingOverview.AccessibleName = resources.GetString("pnlLandaniaSendingOverview.AccessibleName");
            this.pnlLandaniaSendingOverview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlLandaniaSendingOverview.Anchor")));
            this.pnlLandaniaSendingOverview.AutoScroll = ((bool)(resources.GetObject("pnlLandaniaSendingOverview.AutoScroll")));
            this.pnlLandaniaSendingOverview.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlLandaniaSendingOverview.AutoScrollMargin")));
            this.pnlLandaniaSendingOverview.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlLandaniaSendingOverview.AutoScrollMinSize")));
            this.pnlLandaniaSendingOverview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLandaniaSendingOverview.BackgroundImage")));
            this.pnlLandaniaSendingOverview.Controls.Add(this.linkFaxOptions2);
            this.pnlLandaniaSendingOverview.Controls.Add(this.linkPrintOptions);
            this.pnlLandaniaSendingOverview.Controls.Add(this.linkMailOptions2);
            this.pnlLandaniaSendingOverview.Controls.Add(this.chkOptimalMail);
            this.pnlLandaniaSendingOverview.Controls.Add(this.chkOptimalLetter);
            this.pnlLandaniaSendingOverview.Controls.Add(this.chkOptimalFax);
            this.pnlLandaniaSendingOverview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlLandaniaSendingOverview.Dock")));
            this.pnlLandaniaSendingOverview.Enabled = ((bool)(resources.GetObject("pnlLandaniaSendingOverview.Enabled")));
            this.pnlLandaniaSendingOverview.Font = ((System.Drawing.Font)(resources.GetObject("pnlLandaniaSendingOverview.Font")));
            this.pnlLandaniaSendingOverview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlLandaniaSendingOverview.ImeMode")));
            this.pnlLandaniaSendingOverview.Location = ((System.Drawing.Point)(resources.GetObject("pnlLandaniaSendingOverview.Location")));
            this.pnlLandaniaSendingOverview.Name = "pnlLandaniaSendingOverview";
            this.pnlLandaniaSendingOverview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlLandaniaSendingOverview.RightToLeft")));
            this.pnlLandaniaSendingOverview.Size = ((System.Drawing.Size)(resources.GetObject("pnlLandaniaSendingOverview.Size")));
            this.pnlLandaniaSendingOverview.TabIndex = ((int)(resources.GetObject("pnlLandaniaSendingOverview.TabIndex")));
            this.pnlLandaniaSendingOverview.Text = resources.GetString("pnlLandaniaSendingOverview.Text");
            this.toolTip.SetToolTip(this.pnlLandaniaSendingOverview, resources.GetString("pnlLandaniaSendingOverview.ToolTip"));
            this.pnlLandaniaSendingOverview.Visible = ((bool)(resources.GetObject("pnlLandaniaSendingOverview.Visible")));
            // 
            // linkFaxOptions2
            // 
            this.linkFaxOptions2.AccessibleDescription = resources.GetString("linkFaxOptions2.AccessibleDescription");
            this.linkFaxOptions2.AccessibleName = resources.GetString("linkFaxOptions2.AccessibleName");
            this.linkFaxOptions2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkFaxOptions2.Anchor")));
            this.linkFaxOptions2.AutoSize = ((bool)(resources.GetObject("linkFaxOptions2.AutoSize")));
            this.linkFaxOptions2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkFaxOptions2.Dock")));
            this.linkFaxOptions2.Enabled = ((bool)(resources.GetObject("linkFaxOptions2.Enabled")));
            this.linkFaxOptions2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.linkFaxOptions2.Font = ((System.Drawing.Font)(resources.GetObject("linkFaxOptions2.Font")));
            this.linkFaxOptions2.Image = ((System.Drawing.Image)(resources.GetObject("linkFaxOptions2.Image")));
            this.linkFaxOptions2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkFaxOptions2.ImageAlign")));
            this.linkFaxOptions2.ImageIndex = ((int)(resources.GetObject("linkFaxOptions2.ImageIndex")));
            this.linkFaxOptions2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkFaxOptions2.ImeMode")));
            this.linkFaxOptions2.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkFaxOptions2.LinkArea")));
            this.linkFaxOptions2.Location = ((System.Drawing.Point)(resources.GetObject("linkFaxOptions2.Location")));
            this.linkFaxOptions2.Name = "linkFaxOptions2";
            this.linkFaxOptions2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkFaxOptions2.RightToLeft")));
            this.linkFaxOptions2.Size = ((System.Drawing.Size)(resources.GetObject("linkFaxOptions2.Size")));
            this.linkFaxOptions2.TabIndex = ((int)(resources.GetObject("linkFaxOptions2.TabIndex")));
            this.linkFaxOptions2.TabStop = true;
            this.linkFaxOptions2.Text = resources.GetString("linkFaxOptions2.Text");
            this.linkFaxOptions2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkFaxOptions2.TextAlign")));
            this.toolTip.SetToolTip(this.linkFaxOptions2, resources.GetString("linkFaxOptions2.ToolTip"));
            this.linkFaxOptions2.Visible = ((bool)(resources.GetObject("linkFaxOptions2.Visible")));
            this.linkFaxOptions2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFaxOptions2_LinkClicked);
            // 
            // linkPrintOptions
            // 
            this.linkPrintOptions.AccessibleDescription = resources.GetString("linkPrintOptions.AccessibleDescription");
            this.linkPrintOptions.AccessibleName = resources.GetString("linkPrintOptions.AccessibleName");
            this.linkPrintOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkPrintOptions.Anchor")));
            this.linkPrintOptions.AutoSize = ((bool)(resources.GetObject("linkPrintOptions.AutoSize")));
            this.linkPrintOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkPrintOptions.Dock")));
            this.linkPrintOptions.Enabled = ((bool)(resources.GetObject("linkPrintOptions.Enabled")));
            this.linkPrintOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.linkPrintOptions.Font = ((System.Drawing.Font)(resources.GetObject("linkPrintOptions.Font")));
            this.linkPrintOptions.Image = ((System.Drawing.Image)(resources.GetObject("linkPrintOptions.Image")));
            this.linkPrintOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkPrintOptions.ImageAlign")));
            this.linkPrintOptions.ImageIndex = ((int)(resources.GetObject("linkPrintOptions.ImageIndex")));
            this.linkPrintOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkPrintOptions.ImeMode")));
            this.linkPrintOptions.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkPrintOptions.LinkArea")));
            this.linkPrintOptions.Location = ((System.Drawing.Point)(resources.GetObject("linkPrintOptions.Location")));
            this.linkPrintOptions.Name = "linkPrintOptions";
            this.linkPrintOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkPrintOptions.RightToLeft")));
            this.linkPrintOptions.Size = ((System.Drawing.Size)(resources.GetObject("linkPrintOptions.Size")));
            this.linkPrintOptions.TabIndex = ((int)(resources.GetObject("linkPrintOptions.TabIndex")));
            this.linkPrintOptions.TabStop = true;
            this.linkPrintOptions.Text = resources.GetString("linkPrintOptions.Text");
            this.linkPrintOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkPrintOptions.TextAlign")));
            this.toolTip.SetToolTip(this.linkPrintOptions, resources.GetString("linkPrintOptions.ToolTip"));
            this.linkPrintOptions.Visible = ((bool)(resources.GetObject("linkPrintOptions.Visible")));
            this.linkPrintOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPrintOptions_LinkClicked);
            // 
            // linkMailOptions2
            // 
            this.linkMailOptions2.AccessibleDescription = resources.GetString("linkMailOptions2.AccessibleDescription");
            this.linkMailOptions2.AccessibleName = resources.GetString("linkMailOptions2.AccessibleName");
            this.linkMailOptions2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkMailOptions2.Anchor")));
            this.linkMailOptions2.AutoSize = ((bool)(resources.GetObject("linkMailOptions2.AutoSize")));
            this.linkMailOptions2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkMailOptions2.Dock")));
            this.linkMailOptions2.Enabled = ((bool)(resources.GetObject("linkMailOptions2.Enabled")));
            this.linkMailOptions2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.linkMailOptions2.Font = ((System.Drawing.Font)(resources.GetObject("linkMailOptions2.Font")));
            this.linkMailOptions2.Image = ((System.Drawing.Image)(resources.GetObject("linkMailOptions2.Image")));
            this.linkMailOptions2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkMailOptions2.ImageAlign")));
            this.linkMailOptions2.ImageIndex = ((int)(resources.GetObject("linkMailOptions2.ImageIndex")));
            this.linkMailOptions2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkMailOptions2.ImeMode")));
            this.linkMailOptions2.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkMailOptions2.LinkArea")));
            this.linkMailOptions2.Location = ((System.Drawing.Point)(resources.GetObject("linkMailOptions2.Location")));
            this.linkMailOptions2.Name = "linkMailOptions2";
            this.linkMailOptions2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkMailOptions2.RightToLeft")));
            this.linkMailOptions2.Size = ((System.Drawing.Size)(resources.GetObject("linkMailOptions2.Size")));
            this.linkMailOptions2.TabIndex = ((int)(resources.GetObject("linkMailOptions2.TabIndex")));
            this.linkMailOptions2.TabStop = true;
            this.linkMailOptions2.Text = resources.GetString("linkMailOptions2.Text");
            this.linkMailOptions2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkMailOptions2.TextAlign")));
            this.toolTip.SetToolTip(this.linkMailOptions2, resources.GetString("linkMailOptions2.ToolTip"));
            this.linkMailOptions2.Visible = ((bool)(resources.GetObject("linkMailOptions2.Visible")));
            this.linkMailOptions2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMailOptions2_LinkClicked);
            // 
            // chkOptimalMail
            // 
            this.chkOptimalMail.AccessibleDescription = resources.GetString("chkOptimalMail.AccessibleDescription");
            this.chkOptimalMail.AccessibleName = resources.GetString("chkOptimalMail.AccessibleName");
            this.chkOptimalMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkOptimalMail.Anchor")));
            this.chkOptimalMail.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkOptimalMail.Appearance")));
            this.chkOptimalMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkOptimalMail.BackgroundImage")));
            this.chkOptimalMail.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalMail.CheckAlign")));
            this.chkOptimalMail.Checked = true;
            this.chkOptimalMail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptimalMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkOptimalMail.Dock")));
            this.chkOptimalMail.Enabled = ((bool)(resources.GetObject("chkOptimalMail.Enabled")));
            this.chkOptimalMail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkOptimalMail.FlatStyle")));
            this.chkOptimalMail.Font = ((System.Drawing.Font)(resources.GetObject("chkOptimalMail.Font")));
            this.chkOptimalMail.Image = ((System.Drawing.Image)(resources.GetObject("chkOptimalMail.Image")));
            this.chkOptimalMail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalMail.ImageAlign")));
            this.chkOptimalMail.ImageIndex = ((int)(resources.GetObject("chkOptimalMail.ImageIndex")));
            this.chkOptimalMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkOptimalMail.ImeMode")));
            this.chkOptimalMail.Location = ((System.Drawing.Point)(resources.GetObject("chkOptimalMail.Location")));
            this.chkOptimalMail.Name = "chkOptimalMail";
            this.chkOptimalMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkOptimalMail.RightToLeft")));
            this.chkOptimalMail.Size = ((System.Drawing.Size)(resources.GetObject("chkOptimalMail.Size")));
            this.chkOptimalMail.TabIndex = ((int)(resources.GetObject("chkOptimalMail.TabIndex")));
            this.chkOptimalMail.Text = resources.GetString("chkOptimalMail.Text");
            this.chkOptimalMail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalMail.TextAlign")));
            this.toolTip.SetToolTip(this.chkOptimalMail, resources.GetString("chkOptimalMail.ToolTip"));
            this.chkOptimalMail.Visible = ((bool)(resources.GetObject("chkOptimalMail.Visible")));
            this.chkOptimalMail.CheckedChanged += new System.EventHandler(this.chkOptimalMail_CheckedChanged);
            // 
            // chkOptimalLetter
            // 
            this.chkOptimalLetter.AccessibleDescription = resources.GetString("chkOptimalLetter.AccessibleDescription");
            this.chkOptimalLetter.AccessibleName = resources.GetString("chkOptimalLetter.AccessibleName");
            this.chkOptimalLetter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkOptimalLetter.Anchor")));
            this.chkOptimalLetter.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkOptimalLetter.Appearance")));
            this.chkOptimalLetter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkOptimalLetter.BackgroundImage")));
            this.chkOptimalLetter.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalLetter.CheckAlign")));
            this.chkOptimalLetter.Checked = true;
            this.chkOptimalLetter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptimalLetter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkOptimalLetter.Dock")));
            this.chkOptimalLetter.Enabled = ((bool)(resources.GetObject("chkOptimalLetter.Enabled")));
            this.chkOptimalLetter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkOptimalLetter.FlatStyle")));
            this.chkOptimalLetter.Font = ((System.Drawing.Font)(resources.GetObject("chkOptimalLetter.Font")));
            this.chkOptimalLetter.Image = ((System.Drawing.Image)(resources.GetObject("chkOptimalLetter.Image")));
            this.chkOptimalLetter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalLetter.ImageAlign")));
            this.chkOptimalLetter.ImageIndex = ((int)(resources.GetObject("chkOptimalLetter.ImageIndex")));
            this.chkOptimalLetter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkOptimalLetter.ImeMode")));
            this.chkOptimalLetter.Location = ((System.Drawing.Point)(resources.GetObject("chkOptimalLetter.Location")));
            this.chkOptimalLetter.Name = "chkOptimalLetter";
            this.chkOptimalLetter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkOptimalLetter.RightToLeft")));
            this.chkOptimalLetter.Size = ((System.Drawing.Size)(resources.GetObject("chkOptimalLetter.Size")));
            this.chkOptimalLetter.TabIndex = ((int)(resources.GetObject("chkOptimalLetter.TabIndex")));
            this.chkOptimalLetter.Text = resources.GetString("chkOptimalLetter.Text");
            this.chkOptimalLetter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalLetter.TextAlign")));
            this.toolTip.SetToolTip(this.chkOptimalLetter, resources.GetString("chkOptimalLetter.ToolTip"));
            this.chkOptimalLetter.Visible = ((bool)(resources.GetObject("chkOptimalLetter.Visible")));
            this.chkOptimalLetter.CheckedChanged += new System.EventHandler(this.chkOptimalLetter_CheckedChanged);
            // 
            // chkOptimalFax
            // 
            this.chkOptimalFax.AccessibleDescription = resources.GetString("chkOptimalFax.AccessibleDescription");
            this.chkOptimalFax.AccessibleName = resources.GetString("chkOptimalFax.AccessibleName");
            this.chkOptimalFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkOptimalFax.Anchor")));
            this.chkOptimalFax.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkOptimalFax.Appearance")));
            this.chkOptimalFax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkOptimalFax.BackgroundImage")));
            this.chkOptimalFax.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalFax.CheckAlign")));
            this.chkOptimalFax.Checked = true;
            this.chkOptimalFax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOptimalFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkOptimalFax.Dock")));
            this.chkOptimalFax.Enabled = ((bool)(resources.GetObject("chkOptimalFax.Enabled")));
            this.chkOptimalFax.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkOptimalFax.FlatStyle")));
            this.chkOptimalFax.Font = ((System.Drawing.Font)(resources.GetObject("chkOptimalFax.Font")));
            this.chkOptimalFax.Image = ((System.Drawing.Image)(resources.GetObject("chkOptimalFax.Image")));
            this.chkOptimalFax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalFax.ImageAlign")));
            this.chkOptimalFax.ImageIndex = ((int)(resources.GetObject("chkOptimalFax.ImageIndex")));
            this.chkOptimalFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkOptimalFax.ImeMode")));
            this.chkOptimalFax.Location = ((System.Drawing.Point)(resources.GetObject("chkOptimalFax.Location")));
            this.chkOptimalFax.Name = "chkOptimalFax";
            this.chkOptimalFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkOptimalFax.RightToLeft")));
            this.chkOptimalFax.Size = ((System.Drawing.Size)(resources.GetObject("chkOptimalFax.Size")));
            this.chkOptimalFax.TabIndex = ((int)(resources.GetObject("chkOptimalFax.TabIndex")));
            this.chkOptimalFax.Text = resources.GetString("chkOptimalFax.Text");
            this.chkOptimalFax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOptimalFax.TextAlign")));
            this.toolTip.SetToolTip(this.chkOptimalFax, resources.GetString("chkOptimalFax.ToolTip"));
            this.chkOptimalFax.Visible = ((bool)(resources.GetObject("chkOptimalFax.Visible")));
            this.chkOptimalFax.CheckedChanged += new System.EventHandler(this.chkOptimalFax_CheckedChanged);
            // 
            // linkMailAnalyseOptions
            // 
            this.linkMailAnalyseOptions.AccessibleDescription = resources.GetString("linkMailAnalyseOptions.AccessibleDescription");
            this.linkMailAnalyseOptions.AccessibleName = resources.GetString("linkMailAnalyseOptions.AccessibleName");
            this.linkMailAnalyseOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkMailAnalyseOptions.Anchor")));
            this.linkMailAnalyseOptions.AutoSize = ((bool)(resources.GetObject("linkMailAnalyseOptions.AutoSize")));
            this.linkMailAnalyseOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkMailAnalyseOptions.Dock")));
            this.linkMailAnalyseOptions.Enabled = ((bool)(resources.GetObject("linkMailAnalyseOptions.Enabled")));
            this.linkMailAnalyseOptions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.linkMailAnalyseOptions.Font = ((System.Drawing.Font)(resources.GetObject("linkMailAnalyseOptions.Font")));
            this.linkMailAnalyseOptions.Image = ((System.Drawing.Image)(resources.GetObject("linkMailAnalyseOptions.Image")));
            this.linkMailAnalyseOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkMailAnalyseOptions.ImageAlign")));
            this.linkMailAnalyseOptions.ImageIndex = ((int)(resources.GetObject("linkMailAnalyseOptions.ImageIndex")));
            this.linkMailAnalyseOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkMailAnalyseOptions.ImeMode")));
            this.linkMailAnalyseOptions.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("linkMailAnalyseOptions.LinkArea")));
            this.linkMailAnalyseOptions.Location = ((System.Drawing.Point)(resources.GetObject("linkMailAnalyseOptions.Location")));
            this.linkMailAnalyseOptions.Name = "linkMailAnalyseOptions";
            this.linkMailAnalyseOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkMailAnalyseOptions.RightToLeft")));
            this.linkMailAnalyseOptions.Size = ((System.Drawing.Size)(resources.GetObject("linkMailAnalyseOptions.Size")));
            this.linkMailAnalyseOptions.TabIndex = ((int)(resources.GetObject("linkMailAnalyseOptions.TabIndex")));
            this.linkMailAnalyseOptions.TabStop = true;
            this.linkMailAnalyseOptions.Text = resources.GetString("linkMailAnalyseOptions.Text");
            this.linkMailAnalyseOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("linkMailAnalyseOptions.TextAlign")));
            this.toolTip.SetToolTip(this.linkMailAnalyseOptions, resources.GetString("linkMailAnalyseOptions.ToolTip"));
            this.linkMailAnalyseOptions.Visible = ((bool)(resources.GetObject("linkMailAnalyseOptions.Visible")));
            this.linkMailAnalyseOptions.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMailAnalyseOptions_LinkClicked);
            this.linkMailAnalyseOptions.MouseHover += new System.EventHandler(this.linkCheckEmailOptions_MouseHover);

        }
        #endregion
    }
}
