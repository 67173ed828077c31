using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SAS
{
	/// <summary>
	/// Presentation window that the SAS constructor shows while it waits
	/// Duracion_Splash_Screen milliseconds before building the main window.
	/// </summary>
	public class SplashScreen : Form
	{
		private Label Titulo;
		private Label Descripcion;
		private Label Version;

		public SplashScreen()
		{
			InitializeComponent();
			Version.Text = "v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// Only the exact string "es" selects Spanish, as in Advanced_Options.
			if (Properties.Settings.Default.Idioma_actual == "es")
			{
				Descripcion.Text = "Temporización automática de subtítulos";
			}
			else
			{
				Descripcion.Text = "Automatic subtitle timing";
			}
		}

		protected override void SetVisibleCore(bool value)
		{
			base.SetVisibleCore(value);
			// The caller sleeps right after Show with no message loop running, so the pending
			// paint messages are handled here or the window would stay blank until it closes.
			if (value)
			{
				Application.DoEvents();
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.Titulo = new System.Windows.Forms.Label();
			this.Descripcion = new System.Windows.Forms.Label();
			this.Version = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Titulo
			// 
			this.Titulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
			this.Titulo.Location = new System.Drawing.Point(0, 30);
			this.Titulo.Name = "Titulo";
			this.Titulo.Size = new System.Drawing.Size(380, 70);
			this.Titulo.Text = "SAS";
			this.Titulo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Descripcion
			// 
			this.Descripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.Descripcion.Location = new System.Drawing.Point(0, 105);
			this.Descripcion.Name = "Descripcion";
			this.Descripcion.Size = new System.Drawing.Size(380, 30);
			this.Descripcion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Version
			// 
			this.Version.Location = new System.Drawing.Point(0, 150);
			this.Version.Name = "Version";
			this.Version.Size = new System.Drawing.Size(370, 20);
			this.Version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SplashScreen
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(225)))), ((int)(((byte)(252)))));
			this.ClientSize = new System.Drawing.Size(380, 180);
			this.Controls.Add(this.Titulo);
			this.Controls.Add(this.Descripcion);
			this.Controls.Add(this.Version);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
