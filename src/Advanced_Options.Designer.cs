namespace SAS
{
	partial class Advanced_Options
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Advanced_Options));
			this.ProcesaT_CheckBox = new System.Windows.Forms.CheckBox();
			this.Default_Settings = new System.Windows.Forms.Button();
			this.Aceptar = new System.Windows.Forms.Button();
			this.TlinLarga = new System.Windows.Forms.NumericUpDown();
			this.Tsegment = new System.Windows.Forms.NumericUpDown();
			this.TlinCorta = new System.Windows.Forms.NumericUpDown();
			this.Expansion = new System.Windows.Forms.NumericUpDown();
			this.SepTenDiv = new System.Windows.Forms.NumericUpDown();
			this.UmbralDurTodoRuido = new System.Windows.Forms.NumericUpDown();
			this.DistMinEntreLin = new System.Windows.Forms.NumericUpDown();
			this.TlinLarga_text = new System.Windows.Forms.Label();
			this.Tsegment_text = new System.Windows.Forms.Label();
			this.TlinCorta_text = new System.Windows.Forms.Label();
			this.Expansion_text = new System.Windows.Forms.Label();
			this.SepTenDiv_text = new System.Windows.Forms.Label();
			this.UmbralDurTodoRuido_text = new System.Windows.Forms.Label();
			this.DistMinEntreLin_text = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Prioridad_Text = new System.Windows.Forms.Label();
			this.Nivel_Prioridad = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.TlinLarga)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Tsegment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TlinCorta)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Expansion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SepTenDiv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UmbralDurTodoRuido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DistMinEntreLin)).BeginInit();
			this.SuspendLayout();
			// 
			// ProcesaT_CheckBox
			// 
			this.ProcesaT_CheckBox.AccessibleDescription = null;
			this.ProcesaT_CheckBox.AccessibleName = null;
			resources.ApplyResources(this.ProcesaT_CheckBox, "ProcesaT_CheckBox");
			this.ProcesaT_CheckBox.BackgroundImage = null;
			this.ProcesaT_CheckBox.Checked = true;
			this.ProcesaT_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ProcesaT_CheckBox.Font = null;
			this.ProcesaT_CheckBox.Name = "ProcesaT_CheckBox";
			this.toolTip1.SetToolTip(this.ProcesaT_CheckBox, resources.GetString("ProcesaT_CheckBox.ToolTip"));
			this.ProcesaT_CheckBox.UseVisualStyleBackColor = true;
			// 
			// Default_Settings
			// 
			this.Default_Settings.AccessibleDescription = null;
			this.Default_Settings.AccessibleName = null;
			resources.ApplyResources(this.Default_Settings, "Default_Settings");
			this.Default_Settings.BackgroundImage = null;
			this.Default_Settings.Name = "Default_Settings";
			this.toolTip1.SetToolTip(this.Default_Settings, resources.GetString("Default_Settings.ToolTip"));
			this.Default_Settings.UseVisualStyleBackColor = true;
			this.Default_Settings.Click += new System.EventHandler(this.Default_Settings_Click);
			// 
			// Aceptar
			// 
			this.Aceptar.AccessibleDescription = null;
			this.Aceptar.AccessibleName = null;
			resources.ApplyResources(this.Aceptar, "Aceptar");
			this.Aceptar.BackgroundImage = null;
			this.Aceptar.Name = "Aceptar";
			this.toolTip1.SetToolTip(this.Aceptar, resources.GetString("Aceptar.ToolTip"));
			this.Aceptar.UseVisualStyleBackColor = true;
			this.Aceptar.Click += new System.EventHandler(this.Aceptar_Click);
			// 
			// TlinLarga
			// 
			this.TlinLarga.AccessibleDescription = null;
			this.TlinLarga.AccessibleName = null;
			resources.ApplyResources(this.TlinLarga, "TlinLarga");
			this.TlinLarga.DecimalPlaces = 2;
			this.TlinLarga.Font = null;
			this.TlinLarga.Increment = new decimal(new int[] {
			25,
			0,
			0,
			131072});
			this.TlinLarga.Name = "TlinLarga";
			this.toolTip1.SetToolTip(this.TlinLarga, resources.GetString("TlinLarga.ToolTip"));
			this.TlinLarga.Value = new decimal(new int[] {
			6,
			0,
			0,
			0});
			// 
			// Tsegment
			// 
			this.Tsegment.AccessibleDescription = null;
			this.Tsegment.AccessibleName = null;
			resources.ApplyResources(this.Tsegment, "Tsegment");
			this.Tsegment.DecimalPlaces = 2;
			this.Tsegment.Font = null;
			this.Tsegment.Increment = new decimal(new int[] {
			25,
			0,
			0,
			131072});
			this.Tsegment.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.Tsegment.Name = "Tsegment";
			this.toolTip1.SetToolTip(this.Tsegment, resources.GetString("Tsegment.ToolTip"));
			this.Tsegment.Value = new decimal(new int[] {
			25,
			0,
			0,
			65536});
			// 
			// TlinCorta
			// 
			this.TlinCorta.AccessibleDescription = null;
			this.TlinCorta.AccessibleName = null;
			resources.ApplyResources(this.TlinCorta, "TlinCorta");
			this.TlinCorta.DecimalPlaces = 2;
			this.TlinCorta.Font = null;
			this.TlinCorta.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.TlinCorta.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.TlinCorta.Name = "TlinCorta";
			this.toolTip1.SetToolTip(this.TlinCorta, resources.GetString("TlinCorta.ToolTip"));
			this.TlinCorta.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// Expansion
			// 
			this.Expansion.AccessibleDescription = null;
			this.Expansion.AccessibleName = null;
			resources.ApplyResources(this.Expansion, "Expansion");
			this.Expansion.DecimalPlaces = 2;
			this.Expansion.Font = null;
			this.Expansion.Increment = new decimal(new int[] {
			5,
			0,
			0,
			131072});
			this.Expansion.Maximum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.Expansion.Name = "Expansion";
			this.toolTip1.SetToolTip(this.Expansion, resources.GetString("Expansion.ToolTip"));
			this.Expansion.Value = new decimal(new int[] {
			35,
			0,
			0,
			131072});
			// 
			// SepTenDiv
			// 
			this.SepTenDiv.AccessibleDescription = null;
			this.SepTenDiv.AccessibleName = null;
			resources.ApplyResources(this.SepTenDiv, "SepTenDiv");
			this.SepTenDiv.DecimalPlaces = 3;
			this.SepTenDiv.Font = null;
			this.SepTenDiv.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.SepTenDiv.Maximum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.SepTenDiv.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.SepTenDiv.Name = "SepTenDiv";
			this.toolTip1.SetToolTip(this.SepTenDiv, resources.GetString("SepTenDiv.ToolTip"));
			this.SepTenDiv.Value = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			// 
			// UmbralDurTodoRuido
			// 
			this.UmbralDurTodoRuido.AccessibleDescription = null;
			this.UmbralDurTodoRuido.AccessibleName = null;
			resources.ApplyResources(this.UmbralDurTodoRuido, "UmbralDurTodoRuido");
			this.UmbralDurTodoRuido.DecimalPlaces = 2;
			this.UmbralDurTodoRuido.Font = null;
			this.UmbralDurTodoRuido.Name = "UmbralDurTodoRuido";
			this.toolTip1.SetToolTip(this.UmbralDurTodoRuido, resources.GetString("UmbralDurTodoRuido.ToolTip"));
			this.UmbralDurTodoRuido.Value = new decimal(new int[] {
			13,
			0,
			0,
			0});
			// 
			// DistMinEntreLin
			// 
			this.DistMinEntreLin.AccessibleDescription = null;
			this.DistMinEntreLin.AccessibleName = null;
			resources.ApplyResources(this.DistMinEntreLin, "DistMinEntreLin");
			this.DistMinEntreLin.DecimalPlaces = 2;
			this.DistMinEntreLin.Font = null;
			this.DistMinEntreLin.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.DistMinEntreLin.Maximum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.DistMinEntreLin.Name = "DistMinEntreLin";
			this.toolTip1.SetToolTip(this.DistMinEntreLin, resources.GetString("DistMinEntreLin.ToolTip"));
			this.DistMinEntreLin.Value = new decimal(new int[] {
			3,
			0,
			0,
			65536});
			// 
			// TlinLarga_text
			// 
			this.TlinLarga_text.AccessibleDescription = null;
			this.TlinLarga_text.AccessibleName = null;
			resources.ApplyResources(this.TlinLarga_text, "TlinLarga_text");
			this.TlinLarga_text.Font = null;
			this.TlinLarga_text.Name = "TlinLarga_text";
			this.toolTip1.SetToolTip(this.TlinLarga_text, resources.GetString("TlinLarga_text.ToolTip"));
			// 
			// Tsegment_text
			// 
			this.Tsegment_text.AccessibleDescription = null;
			this.Tsegment_text.AccessibleName = null;
			resources.ApplyResources(this.Tsegment_text, "Tsegment_text");
			this.Tsegment_text.Font = null;
			this.Tsegment_text.Name = "Tsegment_text";
			this.toolTip1.SetToolTip(this.Tsegment_text, resources.GetString("Tsegment_text.ToolTip"));
			// 
			// TlinCorta_text
			// 
			this.TlinCorta_text.AccessibleDescription = null;
			this.TlinCorta_text.AccessibleName = null;
			resources.ApplyResources(this.TlinCorta_text, "TlinCorta_text");
			this.TlinCorta_text.Font = null;
			this.TlinCorta_text.Name = "TlinCorta_text";
			this.toolTip1.SetToolTip(this.TlinCorta_text, resources.GetString("TlinCorta_text.ToolTip"));
			// 
			// Expansion_text
			// 
			this.Expansion_text.AccessibleDescription = null;
			this.Expansion_text.AccessibleName = null;
			resources.ApplyResources(this.Expansion_text, "Expansion_text");
			this.Expansion_text.Font = null;
			this.Expansion_text.Name = "Expansion_text";
			this.toolTip1.SetToolTip(this.Expansion_text, resources.GetString("Expansion_text.ToolTip"));
			// 
			// SepTenDiv_text
			// 
			this.SepTenDiv_text.AccessibleDescription = null;
			this.SepTenDiv_text.AccessibleName = null;
			resources.ApplyResources(this.SepTenDiv_text, "SepTenDiv_text");
			this.SepTenDiv_text.Font = null;
			this.SepTenDiv_text.Name = "SepTenDiv_text";
			this.toolTip1.SetToolTip(this.SepTenDiv_text, resources.GetString("SepTenDiv_text.ToolTip"));
			// 
			// UmbralDurTodoRuido_text
			// 
			this.UmbralDurTodoRuido_text.AccessibleDescription = null;
			this.UmbralDurTodoRuido_text.AccessibleName = null;
			resources.ApplyResources(this.UmbralDurTodoRuido_text, "UmbralDurTodoRuido_text");
			this.UmbralDurTodoRuido_text.Font = null;
			this.UmbralDurTodoRuido_text.Name = "UmbralDurTodoRuido_text";
			this.toolTip1.SetToolTip(this.UmbralDurTodoRuido_text, resources.GetString("UmbralDurTodoRuido_text.ToolTip"));
			// 
			// DistMinEntreLin_text
			// 
			this.DistMinEntreLin_text.AccessibleDescription = null;
			this.DistMinEntreLin_text.AccessibleName = null;
			resources.ApplyResources(this.DistMinEntreLin_text, "DistMinEntreLin_text");
			this.DistMinEntreLin_text.Font = null;
			this.DistMinEntreLin_text.Name = "DistMinEntreLin_text";
			this.toolTip1.SetToolTip(this.DistMinEntreLin_text, resources.GetString("DistMinEntreLin_text.ToolTip"));
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 300;
			this.toolTip1.AutoPopDelay = 15000;
			this.toolTip1.InitialDelay = 300;
			this.toolTip1.ReshowDelay = 60;
			this.toolTip1.ShowAlways = true;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip1.ToolTipTitle = "Información:";
			// 
			// Prioridad_Text
			// 
			this.Prioridad_Text.AccessibleDescription = null;
			this.Prioridad_Text.AccessibleName = null;
			resources.ApplyResources(this.Prioridad_Text, "Prioridad_Text");
			this.Prioridad_Text.Font = null;
			this.Prioridad_Text.Name = "Prioridad_Text";
			this.toolTip1.SetToolTip(this.Prioridad_Text, resources.GetString("Prioridad_Text.ToolTip"));
			// 
			// Nivel_Prioridad
			// 
			this.Nivel_Prioridad.AccessibleDescription = null;
			this.Nivel_Prioridad.AccessibleName = null;
			resources.ApplyResources(this.Nivel_Prioridad, "Nivel_Prioridad");
			this.Nivel_Prioridad.BackgroundImage = null;
			this.Nivel_Prioridad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Nivel_Prioridad.Font = null;
			this.Nivel_Prioridad.FormattingEnabled = true;
			this.Nivel_Prioridad.Items.AddRange(new object[] {
			resources.GetString("Nivel_Prioridad.Items"),
			resources.GetString("Nivel_Prioridad.Items1"),
			resources.GetString("Nivel_Prioridad.Items2"),
			resources.GetString("Nivel_Prioridad.Items3"),
			resources.GetString("Nivel_Prioridad.Items4")});
			this.Nivel_Prioridad.Name = "Nivel_Prioridad";
			this.toolTip1.SetToolTip(this.Nivel_Prioridad, resources.GetString("Nivel_Prioridad.ToolTip"));
			// 
			// Advanced_Options
			// 
			this.AcceptButton = this.Aceptar;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.OldLace;
			this.BackgroundImage = null;
			this.Controls.Add(this.Nivel_Prioridad);
			this.Controls.Add(this.Prioridad_Text);
			this.Controls.Add(this.DistMinEntreLin_text);
			this.Controls.Add(this.UmbralDurTodoRuido_text);
			this.Controls.Add(this.SepTenDiv_text);
			this.Controls.Add(this.Expansion_text);
			this.Controls.Add(this.TlinCorta_text);
			this.Controls.Add(this.Tsegment_text);
			this.Controls.Add(this.TlinLarga_text);
			this.Controls.Add(this.DistMinEntreLin);
			this.Controls.Add(this.UmbralDurTodoRuido);
			this.Controls.Add(this.SepTenDiv);
			this.Controls.Add(this.Expansion);
			this.Controls.Add(this.TlinCorta);
			this.Controls.Add(this.Tsegment);
			this.Controls.Add(this.TlinLarga);
			this.Controls.Add(this.Aceptar);
			this.Controls.Add(this.Default_Settings);
			this.Controls.Add(this.ProcesaT_CheckBox);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = null;
			this.MaximizeBox = false;
			this.Name = "Advanced_Options";
			this.Opacity = 0.97;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.TlinLarga)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Tsegment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TlinCorta)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Expansion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SepTenDiv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UmbralDurTodoRuido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DistMinEntreLin)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.CheckBox ProcesaT_CheckBox;
		private System.Windows.Forms.Button Default_Settings;
		private System.Windows.Forms.Button Aceptar;
		private System.Windows.Forms.NumericUpDown TlinLarga;
		private System.Windows.Forms.NumericUpDown Tsegment;
		private System.Windows.Forms.NumericUpDown TlinCorta;
		private System.Windows.Forms.NumericUpDown Expansion;
		private System.Windows.Forms.NumericUpDown SepTenDiv;
		private System.Windows.Forms.NumericUpDown UmbralDurTodoRuido;
		private System.Windows.Forms.NumericUpDown DistMinEntreLin;
		private System.Windows.Forms.Label TlinLarga_text;
		private System.Windows.Forms.Label Tsegment_text;
		private System.Windows.Forms.Label TlinCorta_text;
		private System.Windows.Forms.Label Expansion_text;
		private System.Windows.Forms.Label SepTenDiv_text;
		private System.Windows.Forms.Label UmbralDurTodoRuido_text;
		private System.Windows.Forms.Label DistMinEntreLin_text;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label Prioridad_Text;
		private System.Windows.Forms.ComboBox Nivel_Prioridad;
	}
}
