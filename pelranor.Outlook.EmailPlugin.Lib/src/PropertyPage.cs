/*
 * Edits a PluginConfiguration through a settings page with three panels: solution entries, proxy
 * settings and a service panel. Buttons in the bottom panel show one panel at a time. The
 * constructor builds the controls and keeps the configuration. OnLoad copies the configuration
 * into the controls, every edit handler sets Dirty, and OnApply copies the controls back into new
 * Proxy and Descriptions objects and calls Save. The configuration object is the only state that
 * loading and applying share.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using pelranor.Outlook.EmailPlugin.Services;

namespace pelranor.Outlook.EmailPlugin.Lib
{
	public class PropertyPage : PropertyPageBase
	{
		/// <summary>
		/// Set once by the constructor, read by OnLoad and written back by OnApply.
		/// </summary>
		PluginConfiguration _configuration;
    
		/// <summary>
		/// Builds the control tree, with text and layout taken from the resource file. Each
		/// solution box calls one of three shared handlers. The proxy username and password boxes
		/// also use the server box's handler. The port box allows 0 to 999999.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyPage));
			this._gbSolution1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this._tbSolutionName1 = new System.Windows.Forms.TextBox();
			this.KeyLabel = new System.Windows.Forms.Label();
			this._tbSolutionKey1 = new System.Windows.Forms.TextBox();
			this.UrlLabel = new System.Windows.Forms.Label();
			this._tbSolutionUrl1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this._gbSolution2 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this._tbSolutionName2 = new System.Windows.Forms.TextBox();
			this._tbSolutionKey2 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this._tbSolutionUrl2 = new System.Windows.Forms.TextBox();
			this._gbSolution3 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this._tbSolutionName3 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this._tbSolutionKey3 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this._tbSolutionUrl3 = new System.Windows.Forms.TextBox();
			this._btnApplicationSettings = new System.Windows.Forms.Button();
			this._btnProxySettings = new System.Windows.Forms.Button();
			this._pnTop = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this._pnTabApplicationSettings = new System.Windows.Forms.Panel();
			this._pnTabProxySettings = new System.Windows.Forms.Panel();
			this._gbProxySettings = new System.Windows.Forms.GroupBox();
			this._cbUseWindowsCredentials = new System.Windows.Forms.CheckBox();
			this._tbProxyPort = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this._tbProxyServer = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._tbProxyUsername = new System.Windows.Forms.TextBox();
			this._tbProxyPassword = new System.Windows.Forms.TextBox();
			this._pnCenter = new System.Windows.Forms.Panel();
			this._pnTabService = new System.Windows.Forms.Panel();
			this._lbAddInVersion = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this._rbServiceVersion2 = new System.Windows.Forms.RadioButton();
			this.label13 = new System.Windows.Forms.Label();
			this._pnBottom = new System.Windows.Forms.Panel();
			this._btnServiceSettings = new System.Windows.Forms.Button();
			this._gbSolution1.SuspendLayout();
			this._gbSolution2.SuspendLayout();
			this._gbSolution3.SuspendLayout();
			this._pnTop.SuspendLayout();
			this._pnTabApplicationSettings.SuspendLayout();
			this._pnTabProxySettings.SuspendLayout();
			this._gbProxySettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbProxyPort)).BeginInit();
			this._pnCenter.SuspendLayout();
			this._pnTabService.SuspendLayout();
			this._pnBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbSolution1
			// 
			this._gbSolution1.Controls.Add(this.label1);
			this._gbSolution1.Controls.Add(this._tbSolutionName1);
			this._gbSolution1.Controls.Add(this.KeyLabel);
			this._gbSolution1.Controls.Add(this._tbSolutionKey1);
			this._gbSolution1.Controls.Add(this.UrlLabel);
			this._gbSolution1.Controls.Add(this._tbSolutionUrl1);
			resources.ApplyResources(this._gbSolution1, "_gbSolution1");
			this._gbSolution1.Name = "_gbSolution1";
			this._gbSolution1.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// _tbSolutionName1
			// 
			resources.ApplyResources(this._tbSolutionName1, "_tbSolutionName1");
			this._tbSolutionName1.Name = "_tbSolutionName1";
			this._tbSolutionName1.TextChanged += new System.EventHandler(this._tbSolutionName_TextChanged);
			// 
			// KeyLabel
			// 
			resources.ApplyResources(this.KeyLabel, "KeyLabel");
			this.KeyLabel.Name = "KeyLabel";
			// 
			// _tbSolutionKey1
			// 
			resources.ApplyResources(this._tbSolutionKey1, "_tbSolutionKey1");
			this._tbSolutionKey1.Name = "_tbSolutionKey1";
			this._tbSolutionKey1.TextChanged += new System.EventHandler(this._tbSolutionKey_TextChanged);
			// 
			// UrlLabel
			// 
			resources.ApplyResources(this.UrlLabel, "UrlLabel");
			this.UrlLabel.Name = "UrlLabel";
			// 
			// _tbSolutionUrl1
			// 
			resources.ApplyResources(this._tbSolutionUrl1, "_tbSolutionUrl1");
			this._tbSolutionUrl1.Name = "_tbSolutionUrl1";
			this._tbSolutionUrl1.TextChanged += new System.EventHandler(this._tbSolutionUrl_TextChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// _gbSolution2
			// 
			this._gbSolution2.Controls.Add(this.label9);
			this._gbSolution2.Controls.Add(this._tbSolutionName2);
			this._gbSolution2.Controls.Add(this.label5);
			this._gbSolution2.Controls.Add(this._tbSolutionKey2);
			this._gbSolution2.Controls.Add(this.label6);
			this._gbSolution2.Controls.Add(this._tbSolutionUrl2);
			resources.ApplyResources(this._gbSolution2, "_gbSolution2");
			this._gbSolution2.Name = "_gbSolution2";
			this._gbSolution2.TabStop = false;
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// _tbSolutionName2
			// 
			resources.ApplyResources(this._tbSolutionName2, "_tbSolutionName2");
			this._tbSolutionName2.Name = "_tbSolutionName2";
			this._tbSolutionName2.TextChanged += new System.EventHandler(this._tbSolutionName_TextChanged);
			// 
			// _tbSolutionKey2
			// 
			resources.ApplyResources(this._tbSolutionKey2, "_tbSolutionKey2");
			this._tbSolutionKey2.Name = "_tbSolutionKey2";
			this._tbSolutionKey2.TextChanged += new System.EventHandler(this._tbSolutionKey_TextChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// _tbSolutionUrl2
			// 
			resources.ApplyResources(this._tbSolutionUrl2, "_tbSolutionUrl2");
			this._tbSolutionUrl2.Name = "_tbSolutionUrl2";
			this._tbSolutionUrl2.TextChanged += new System.EventHandler(this._tbSolutionUrl_TextChanged);
			// 
			// _gbSolution3
			// 
			this._gbSolution3.Controls.Add(this.label10);
			this._gbSolution3.Controls.Add(this._tbSolutionName3);
			this._gbSolution3.Controls.Add(this.label7);
			this._gbSolution3.Controls.Add(this._tbSolutionKey3);
			this._gbSolution3.Controls.Add(this.label8);
			this._gbSolution3.Controls.Add(this._tbSolutionUrl3);
			resources.ApplyResources(this._gbSolution3, "_gbSolution3");
			this._gbSolution3.Name = "_gbSolution3";
			this._gbSolution3.TabStop = false;
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// _tbSolutionName3
			// 
			resources.ApplyResources(this._tbSolutionName3, "_tbSolutionName3");
			this._tbSolutionName3.Name = "_tbSolutionName3";
			this._tbSolutionName3.TextChanged += new System.EventHandler(this._tbSolutionName_TextChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// _tbSolutionKey3
			// 
			resources.ApplyResources(this._tbSolutionKey3, "_tbSolutionKey3");
			this._tbSolutionKey3.Name = "_tbSolutionKey3";
			this._tbSolutionKey3.TextChanged += new System.EventHandler(this._tbSolutionKey_TextChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// _tbSolutionUrl3
			// 
			resources.ApplyResources(this._tbSolutionUrl3, "_tbSolutionUrl3");
			this._tbSolutionUrl3.Name = "_tbSolutionUrl3";
			this._tbSolutionUrl3.TextChanged += new System.EventHandler(this._tbSolutionUrl_TextChanged);
			// 
			// _btnApplicationSettings
			// 
			resources.ApplyResources(this._btnApplicationSettings, "_btnApplicationSettings");
			this._btnApplicationSettings.Name = "_btnApplicationSettings";
			this._btnApplicationSettings.UseVisualStyleBackColor = true;
			this._btnApplicationSettings.Click += new System.EventHandler(this._btnApplicationSettings_Click);
			// 
			// _btnProxySettings
			// 
			resources.ApplyResources(this._btnProxySettings, "_btnProxySettings");
			this._btnProxySettings.Name = "_btnProxySettings";
			this._btnProxySettings.UseVisualStyleBackColor = true;
			this._btnProxySettings.Click += new System.EventHandler(this._btnProxySettings_Click);
			// 
			// _pnTop
			// 
			this._pnTop.Controls.Add(this.label4);
			resources.ApplyResources(this._pnTop, "_pnTop");
			this._pnTop.Name = "_pnTop";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// _pnTabApplicationSettings
			// 
			this._pnTabApplicationSettings.Controls.Add(this._gbSolution3);
			this._pnTabApplicationSettings.Controls.Add(this._gbSolution2);
			this._pnTabApplicationSettings.Controls.Add(this._gbSolution1);
			resources.ApplyResources(this._pnTabApplicationSettings, "_pnTabApplicationSettings");
			this._pnTabApplicationSettings.Name = "_pnTabApplicationSettings";
			// 
			// _pnTabProxySettings
			// 
			this._pnTabProxySettings.Controls.Add(this._gbProxySettings);
			resources.ApplyResources(this._pnTabProxySettings, "_pnTabProxySettings");
			this._pnTabProxySettings.Name = "_pnTabProxySettings";
			// 
			// _gbProxySettings
			// 
			this._gbProxySettings.Controls.Add(this._cbUseWindowsCredentials);
			this._gbProxySettings.Controls.Add(this._tbProxyPort);
			this._gbProxySettings.Controls.Add(this.label12);
			this._gbProxySettings.Controls.Add(this.label11);
			this._gbProxySettings.Controls.Add(this._tbProxyServer);
			this._gbProxySettings.Controls.Add(this.label2);
			this._gbProxySettings.Controls.Add(this.label3);
			this._gbProxySettings.Controls.Add(this._tbProxyUsername);
			this._gbProxySettings.Controls.Add(this._tbProxyPassword);
			resources.ApplyResources(this._gbProxySettings, "_gbProxySettings");
			this._gbProxySettings.Name = "_gbProxySettings";
			this._gbProxySettings.TabStop = false;
			// 
			// _cbUseWindowsCredentials
			// 
			resources.ApplyResources(this._cbUseWindowsCredentials, "_cbUseWindowsCredentials");
			this._cbUseWindowsCredentials.Name = "_cbUseWindowsCredentials";
			this._cbUseWindowsCredentials.UseVisualStyleBackColor = true;
			this._cbUseWindowsCredentials.CheckedChanged += new System.EventHandler(this._cbUseWindowsCredentials_CheckedChanged);
			// 
			// _tbProxyPort
			// 
			resources.ApplyResources(this._tbProxyPort, "_tbProxyPort");
			this._tbProxyPort.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
			this._tbProxyPort.Name = "_tbProxyPort";
			this._tbProxyPort.ValueChanged += new System.EventHandler(this._tbProxyPort_ValueChanged);
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// _tbProxyServer
			// 
			resources.ApplyResources(this._tbProxyServer, "_tbProxyServer");
			this._tbProxyServer.Name = "_tbProxyServer";
			this._tbProxyServer.TextChanged += new System.EventHandler(this._tbProxyServer_TextChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// _tbProxyUsername
			// 
			resources.ApplyResources(this._tbProxyUsername, "_tbProxyUsername");
			this._tbProxyUsername.Name = "_tbProxyUsername";
			this._tbProxyUsername.TextChanged += new System.EventHandler(this._tbProxyServer_TextChanged);
			// 
			// _tbProxyPassword
			// 
			resources.ApplyResources(this._tbProxyPassword, "_tbProxyPassword");
			this._tbProxyPassword.Name = "_tbProxyPassword";
			this._tbProxyPassword.TextChanged += new System.EventHandler(this._tbProxyServer_TextChanged);
			// 
			// _pnCenter
			// 
			this._pnCenter.Controls.Add(this._pnTabApplicationSettings);
			this._pnCenter.Controls.Add(this._pnTabProxySettings);
			this._pnCenter.Controls.Add(this._pnTabService);
			resources.ApplyResources(this._pnCenter, "_pnCenter");
			this._pnCenter.Name = "_pnCenter";
			// 
			// _pnTabService
			// 
			this._pnTabService.Controls.Add(this._lbAddInVersion);
			this._pnTabService.Controls.Add(this.label14);
			this._pnTabService.Controls.Add(this._rbServiceVersion2);
			this._pnTabService.Controls.Add(this.label13);
			resources.ApplyResources(this._pnTabService, "_pnTabService");
			this._pnTabService.Name = "_pnTabService";
			// 
			// _lbAddInVersion
			// 
			resources.ApplyResources(this._lbAddInVersion, "_lbAddInVersion");
			this._lbAddInVersion.Name = "_lbAddInVersion";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// _rbServiceVersion2
			// 
			resources.ApplyResources(this._rbServiceVersion2, "_rbServiceVersion2");
			this._rbServiceVersion2.Name = "_rbServiceVersion2";
			this._rbServiceVersion2.TabStop = true;
			this._rbServiceVersion2.UseVisualStyleBackColor = true;
			this._rbServiceVersion2.CheckedChanged += new System.EventHandler(this._rbServiceVersion2_CheckedChanged);
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// _pnBottom
			// 
			this._pnBottom.Controls.Add(this._btnServiceSettings);
			this._pnBottom.Controls.Add(this._btnApplicationSettings);
			this._pnBottom.Controls.Add(this._btnProxySettings);
			resources.ApplyResources(this._pnBottom, "_pnBottom");
			this._pnBottom.Name = "_pnBottom";
			// 
			// _btnServiceSettings
			// 
			resources.ApplyResources(this._btnServiceSettings, "_btnServiceSettings");
			this._btnServiceSettings.Name = "_btnServiceSettings";
			this._btnServiceSettings.UseVisualStyleBackColor = true;
			this._btnServiceSettings.Click += new System.EventHandler(this._btnServiceSettings_Click);
			// 
			// PropertyPage
			// 
			this.Controls.Add(this._pnCenter);
			this.Controls.Add(this._pnBottom);
			this.Controls.Add(this._pnTop);
			this.Name = "PropertyPage";
			resources.ApplyResources(this, "$this");
			this._gbSolution1.ResumeLayout(false);
			this._gbSolution1.PerformLayout();
			this._gbSolution2.ResumeLayout(false);
			this._gbSolution2.PerformLayout();
			this._gbSolution3.ResumeLayout(false);
			this._gbSolution3.PerformLayout();
			this._pnTop.ResumeLayout(false);
			this._pnTabApplicationSettings.ResumeLayout(false);
			this._pnTabProxySettings.ResumeLayout(false);
			this._gbProxySettings.ResumeLayout(false);
			this._gbProxySettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._tbProxyPort)).EndInit();
			this._pnCenter.ResumeLayout(false);
			this._pnTabService.ResumeLayout(false);
			this._pnTabService.PerformLayout();
			this._pnBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Constructor

		public PropertyPage(PluginConfiguration configuration)
		{
			InitializeComponent();
			// The configuration is only stored here; no control shows its values until OnLoad
			// runs.
			_configuration = configuration;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Each edit handler here only sets Dirty.
		/// </summary>
		private void _tbSolutionName_TextChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		private void _tbSolutionUrl_TextChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		private void _tbSolutionKey_TextChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		private void _tbProxyServer_TextChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		private void _tbProxyPort_ValueChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		private void _tbProxyPreAuthenticate_CheckedChanged(object sender, EventArgs e)
		{
			Dirty = true;
		}

		private void _rbServiceVersion1_CheckedChanged(object sender, System.EventArgs e)
		{
			Dirty = true;
		}

		private void _rbServiceVersion2_CheckedChanged(object sender, System.EventArgs e)
		{
			Dirty = true;
		}

		/// <summary>
		/// Each tab handler sets all three button and panel pairs, so exactly one panel is visible.
		/// The disabled button marks the panel that is showing.
		/// </summary>
		private void _btnProxySettings_Click(object sender, EventArgs e)
		{
			_btnApplicationSettings.Enabled = true;
			_pnTabApplicationSettings.Visible = false;
			
			_btnProxySettings.Enabled = false;
			_pnTabProxySettings.Visible = true;

			_btnServiceSettings.Enabled = true;
			_pnTabService.Visible = false;
		}

		private void _btnApplicationSettings_Click(object sender, EventArgs e)
		{
			_btnApplicationSettings.Enabled = false;
			_pnTabApplicationSettings.Visible = true;

			_btnProxySettings.Enabled = true;
			_pnTabProxySettings.Visible = false;

			_btnServiceSettings.Enabled = true;
			_pnTabService.Visible = false;
		}

		private void _btnServiceSettings_Click(object sender, EventArgs e)
		{
			_btnApplicationSettings.Enabled = true;
			_pnTabApplicationSettings.Visible = false;

			_btnProxySettings.Enabled = true;
			_pnTabProxySettings.Visible = false;

			_btnServiceSettings.Enabled = false;
			_pnTabService.Visible = true;
		}

		#endregion

		#region PropertyPageBase overrides
		
		protected override void OnApply()
		{
			// Only Version2 is written. When the button is unchecked, ServiceVersion keeps
			// whatever value it already had.
			if (_rbServiceVersion2.Checked)
				_configuration.ServiceVersion = ServiceVersion.Version2;

			// Replaces the previous Proxy object rather than editing it. The port cast from
			// decimal fits in an int because the box's range is 0 to 999999.
			_configuration.Proxy = new ProxySettings();
			_configuration.Proxy.Server = _tbProxyServer.Text;
			_configuration.Proxy.Port = (int)_tbProxyPort.Value;
			_configuration.Proxy.UseWindowsCredentials = _cbUseWindowsCredentials.Checked;
			_configuration.Proxy.User = _tbProxyUsername.Text;
			_configuration.Proxy.Password = _tbProxyPassword.Text;

			// Always builds exactly three new entries, whatever the length of the previous array.
			_configuration.Descriptions = new SolutionDescription[] { new SolutionDescription(), 
			                                                          new SolutionDescription(),  
			                                                          new SolutionDescription()};
			
			_configuration.Descriptions[0].Name = _tbSolutionName1.Text;
			_configuration.Descriptions[0].Key = _tbSolutionKey1.Text;
			_configuration.Descriptions[0].Url = _tbSolutionUrl1.Text;
			_configuration.Descriptions[1].Name = _tbSolutionName2.Text;
			_configuration.Descriptions[1].Key = _tbSolutionKey2.Text;
			_configuration.Descriptions[1].Url = _tbSolutionUrl2.Text;
			_configuration.Descriptions[2].Name = _tbSolutionName3.Text;
			_configuration.Descriptions[2].Key = _tbSolutionKey3.Text;
			_configuration.Descriptions[2].Url = _tbSolutionUrl3.Text;

			// Runs only after every field has been copied in.
			_configuration.Save();
		}

		protected override void OnLoad(EventArgs e)
		{
			_lbAddInVersion.Text = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString();

			// The three panels overlap inside _pnCenter, so filling it lets whichever one is
			// visible take the whole area.
			_pnTabApplicationSettings.Dock = DockStyle.Fill;
			_pnTabProxySettings.Dock = DockStyle.Fill;
			_pnTabService.Dock = DockStyle.Fill;

			// Setting these control values can fire the change handlers, which set Dirty while the
			// page is still loading.
			_rbServiceVersion2.Checked = _configuration.ServiceVersion == ServiceVersion.Version2;
			
			_tbProxyServer.Text = _configuration.Proxy.Server;
			// NumericUpDown throws ArgumentOutOfRangeException if the stored port is outside 0 to
			// 999999.
			_tbProxyPort.Value = _configuration.Proxy.Port;
			// If this changes Checked, it triggers the handler that enables or disables the
			// username and password boxes.
			_cbUseWindowsCredentials.Checked = _configuration.Proxy.UseWindowsCredentials;
			_tbProxyUsername.Text = _configuration.Proxy.User;
			_tbProxyPassword.Text = _configuration.Proxy.Password;

			// Requires Descriptions to hold at least three entries and Proxy to be non-null.
			// Otherwise these reads throw.
			_tbSolutionName1.Text = _configuration.Descriptions[0].Name;
			_tbSolutionKey1.Text = _configuration.Descriptions[0].Key;
			_tbSolutionUrl1.Text = _configuration.Descriptions[0].Url;
			_tbSolutionName2.Text = _configuration.Descriptions[1].Name;
			_tbSolutionKey2.Text = _configuration.Descriptions[1].Key;
			_tbSolutionUrl2.Text = _configuration.Descriptions[1].Url;
			_tbSolutionName3.Text = _configuration.Descriptions[2].Name;
			_tbSolutionKey3.Text = _configuration.Descriptions[2].Key;
			_tbSolutionUrl3.Text = _configuration.Descriptions[2].Url;

			_tbSolutionName1.Focus();

			base.OnLoad(e);
		}
		
		#endregion // PropertyPageBase overrides
		
		private void _cbUseWindowsCredentials_CheckedChanged(object sender, EventArgs e)
		{
			Dirty = true;
			// The boxes are only disabled, and OnApply still saves whatever text they contain.
			_tbProxyUsername.Enabled = !_cbUseWindowsCredentials.Checked;
			_tbProxyPassword.Enabled = !_cbUseWindowsCredentials.Checked;
		}

		#region Fields
		private System.Windows.Forms.GroupBox _gbSolution1;
		private System.Windows.Forms.Label KeyLabel;
		private System.Windows.Forms.TextBox _tbSolutionKey1;
		private System.Windows.Forms.Label UrlLabel;
		private System.Windows.Forms.TextBox _tbSolutionUrl1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox _gbSolution2;
		private System.Windows.Forms.TextBox _tbSolutionKey2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox _tbSolutionUrl2;
		private System.Windows.Forms.GroupBox _gbSolution3;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox _tbSolutionKey3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox _tbSolutionUrl3;
		private System.Windows.Forms.TextBox _tbSolutionName1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox _tbSolutionName2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox _tbSolutionName3;
		private System.Windows.Forms.Panel _pnTop;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox _tbProxyUsername;
		private System.Windows.Forms.GroupBox _gbProxySettings;
		private System.Windows.Forms.TextBox _tbProxyPassword;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox _tbProxyServer;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown _tbProxyPort;
		private System.Windows.Forms.Panel _pnTabApplicationSettings;
		private System.Windows.Forms.Panel _pnTabProxySettings;
		private System.Windows.Forms.Button _btnApplicationSettings;
		private System.Windows.Forms.Button _btnProxySettings;
		private System.Windows.Forms.Panel _pnCenter;
		private System.Windows.Forms.Panel _pnBottom;
		private System.Windows.Forms.Button _btnServiceSettings;
		private System.Windows.Forms.Panel _pnTabService;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RadioButton _rbServiceVersion2;
		private System.Windows.Forms.Label _lbAddInVersion;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox _cbUseWindowsCredentials;
		private System.Windows.Forms.Label label1;
		#endregion
	}
}
