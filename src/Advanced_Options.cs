/*
 * An options dialog that fills its numeric, check box and combo box controls from a GlobalParamSAS
 * object when built, and writes the control values back into that object when Aceptar is clicked,
 * then closes. The defaults button shows the values of a freshly defaulted object in the controls
 * while GP stays as it was. A flag then makes Aceptar call Defaults on GP before the control
 * values are written over it. Tooltips are set in Spanish or English from the stored language
 * setting.
 */
using System;
using System.Windows.Forms;

namespace SAS
{
	public partial class Advanced_Options : Form
	{
		/// <summary>
		/// Read to fill the controls and written back only on Aceptar.
		/// </summary>
		private GlobalParamSAS GP; //Global Params operations object
		private bool Pulsado_Defaults; // Default_Settings was pressed; Aceptar then applies Defaults

		public Advanced_Options(GlobalParamSAS Parametros_Globales)
		{
			GP = Parametros_Globales;
			// Must run before Actualizar_Controles_AdT, because the controls it writes to are
			// created here.
			InitializeComponent();
			Actualizar_Controles_AdT();
			Actualiza_Tooltips(Properties.Settings.Default.Idioma_actual);
		}

		private void Aceptar_Click(object sender, EventArgs e)
		{
			// Defaults runs first, so for every field shown in this dialog the control values
			// written next win over what Defaults set.
			if (Pulsado_Defaults) { GP.Defaults(); }
			Actualizar_Valores_AdT();
			this.Close();
		}

		private void Default_Settings_Click(object sender, EventArgs e)
		{
			// The controls show the defaults of a fresh object; GP takes them only with Aceptar.
			GlobalParamSAS Actual = GP;
			// Actualizar_Controles_AdT reads only GP, so a defaulted object is swapped in briefly
			// to show its values. Restoring Actual keeps the shared object unchanged. Closing the
			// window without Aceptar discards the shown defaults.
			GP = new GlobalParamSAS();
			GP.Defaults();
			Actualizar_Controles_AdT();
			GP = Actual;
			Pulsado_Defaults = true;
		}

		#region Functions
		/// <summary>
		/// NumericUpDown.Value throws ArgumentOutOfRangeException outside its Minimum to Maximum
		/// range. For example, GP.Tsegment at 12 would throw, because that control's maximum is 10.
		/// </summary>
		private void Actualizar_Controles_AdT() //Update the fields with the current values
		{
			ProcesaT_CheckBox.Checked = GP.procesar;
			TlinLarga.Value = (Decimal)GP.TlinLarga;
			Tsegment.Value = (Decimal)GP.Tsegment;
			TlinCorta.Value = (Decimal)GP.TlinCorta;
			Expansion.Value = (Decimal)GP.Expansion;
			SepTenDiv.Value = (Decimal)GP.SepTenDiv;
			UmbralDurTodoRuido.Value = (Decimal)GP.UmbralDurTodoRuido;
			DistMinEntreLin.Value = (Decimal)GP.DistMinEntreLin;
			// The list has five items, so only -1 to 4 are accepted here.
			Nivel_Prioridad.SelectedIndex = GP.Nivel_de_Prioridad;
		}

		private void Actualizar_Valores_AdT() //Update the values with the current fields
		{
			GP.procesar = ProcesaT_CheckBox.Checked;
			// The cast from decimal to Single keeps the nearest float. For example, 0.1 is not
			// stored exactly.
			GP.TlinLarga = (Single)TlinLarga.Value;
			GP.Tsegment = (Single)Tsegment.Value;
			GP.TlinCorta = (Single)TlinCorta.Value;
			GP.Expansion = (Single)Expansion.Value;
			GP.SepTenDiv = (Single)SepTenDiv.Value;
			GP.UmbralDurTodoRuido = (Single)UmbralDurTodoRuido.Value;
			GP.DistMinEntreLin = (Single)DistMinEntreLin.Value;
			GP.Nivel_de_Prioridad = Nivel_Prioridad.SelectedIndex;
		}

		private void Actualiza_Tooltips(string Idioma_usado)
		{
			// The comparison is exact and case sensitive, so "ES", null or any other language
			// falls through to English.
			if(Idioma_usado == "es")
			{
				toolTip1.SetToolTip(ProcesaT_CheckBox, "Activa/Desactiva el Post-procesado de la líneas generadas automáticamente.\nDefinido por el resto de las opciones de la ventana.");
				toolTip1.SetToolTip(TlinLarga_text, "Si la línea es más larga que el tiempo fijado (en segundos),\nse dividirá en tantos segmentos como haga falta.");
				toolTip1.SetToolTip(Tsegment_text, "La duración de los Segmentos al dividir una\nlínea por ser más larga de lo fijado.");
				toolTip1.SetToolTip(TlinCorta_text, "Si la línea es más corta que el tiempo fijado(en segundos),\nesta se expandirá tanto tiempo como el fijado en el parámetro inferior.");
				toolTip1.SetToolTip(Expansion_text, "Si la línea es más corta de lo fijado, esta se alargará por ambos extremos,\ntanto al inicio como al final por el tiempo fijado (en segundos).");
				toolTip1.SetToolTip(SepTenDiv_text, "La separación mínima posible entre 2 líneas.");
				toolTip1.SetToolTip(UmbralDurTodoRuido_text, "Si la línea es mayor que el tiempo fijado (en segundos),\nno se dividirá.");
				toolTip1.SetToolTip(DistMinEntreLin_text, "Si las líneas están más próximas entre sí que\nel tiempo fijado (en segundos), estas se concatenaran.");
				toolTip1.SetToolTip(Prioridad_Text, "Nivel de Prioridad de la Aplicación durante el procesado.");
			}
			else //English by default
			{
				toolTip1.SetToolTip(ProcesaT_CheckBox, "Activate/Deactivate the use of the Lines Post-Processing.\nThis process can be tuned using the rest of the parameters of this window.");
				toolTip1.SetToolTip(TlinLarga_text, "If the line is longer than the specified time (in seconds),\nit will be divided in as many segments as it will be necesary.");
				toolTip1.SetToolTip(Tsegment_text, "The duration of the segments obtained in a line division.");
				toolTip1.SetToolTip(TlinCorta_text, "If the line is shorter than the specified time (in seconds),\nit will be expanded by the Line Expansion parameter.");
				toolTip1.SetToolTip(Expansion_text, "If the line is shorter, it will be expanded in both extremes,\ninitial and final times by the specified time (all times in seconds).");
				toolTip1.SetToolTip(SepTenDiv_text, "The minimum possible separation between two lines.");
				toolTip1.SetToolTip(UmbralDurTodoRuido_text, "If the line is longer than the specified time (in seconds),\nit won't be divided.");
				toolTip1.SetToolTip(DistMinEntreLin_text, "If the lines are closer between them than\nthe specified time (in seconds), this lines will be concatenated.");
				toolTip1.SetToolTip(Prioridad_Text, "Priority level during the process.");
			}
		}
		#endregion
	}
}
