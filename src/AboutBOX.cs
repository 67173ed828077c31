/*
 * Builds the about window from three designer-made controls, then writes the description and the
 * button caption in Spanish or English according to the saved Idioma_actual setting. The assembly
 * version is placed inside the description text.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SAS
{
	/// <summary>
	/// About dialog opened by Menu_About_Click; its only button closes it with DialogResult.OK.
	/// </summary>
	public class AboutBOX : Form
	{
		private Label Titulo;
		private Label Descripcion;
		private Button Aceptar;

		public AboutBOX()
		{
			// This call must come before the language branch, because it creates the Descripcion
			// and Aceptar controls that the branch writes to. Titulo keeps its designer text in
			// both languages.
			InitializeComponent();
			string Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// Only the exact string "es" selects Spanish, as in Advanced_Options.
			if (Properties.Settings.Default.Idioma_actual == "es")
			{
				this.Text = "Acerca de SAS";
				Descripcion.Text = "Versión " + Version + "\n\nTemporización automática de subtítulos:\nbusca los tramos de voz de un vídeo o audio\ny escribe sus tiempos en un archivo .srt.";
				Aceptar.Text = "Aceptar";
			}
			else
			{
				this.Text = "About SAS";
				Descripcion.Text = "Version " + Version + "\n\nAutomatic subtitle timing:\nit finds the stretches of speech of a video or audio\nand writes their times to an .srt file.";
				Aceptar.Text = "OK";
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.Titulo = new System.Windows.Forms.Label();
			this.Descripcion = new System.Windows.Forms.Label();
			this.Aceptar = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// Titulo
			// 
			this.Titulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
			this.Titulo.Location = new System.Drawing.Point(12, 12);
			this.Titulo.Name = "Titulo";
			this.Titulo.Size = new System.Drawing.Size(346, 40);
			this.Titulo.Text = "SAS";
			this.Titulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Descripcion
			// 
			this.Descripcion.Location = new System.Drawing.Point(12, 60);
			this.Descripcion.Name = "Descripcion";
			this.Descripcion.Size = new System.Drawing.Size(346, 100);
			this.Descripcion.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Aceptar
			// 
			this.Aceptar.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Aceptar.Location = new System.Drawing.Point(140, 168);
			this.Aceptar.Name = "Aceptar";
			this.Aceptar.Size = new System.Drawing.Size(90, 26);
			this.Aceptar.TabIndex = 0;
			this.Aceptar.UseVisualStyleBackColor = true;
			// 
			// AboutBOX
			// 
			this.AcceptButton = this.Aceptar;
			this.BackColor = System.Drawing.Color.OldLace;
			this.ClientSize = new System.Drawing.Size(370, 206);
			this.Controls.Add(this.Titulo);
			this.Controls.Add(this.Descripcion);
			this.Controls.Add(this.Aceptar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBOX";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
