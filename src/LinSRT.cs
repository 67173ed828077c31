/*
 * Represents one subtitle line: start and end times in seconds, an energy and a silence value, and
 * up to 21 text rows. Its helpers convert between seconds and "HH:MM:SS,mmm" or "H:MM:SS.cc"
 * strings, and they test lines for emptiness or overlap. MediaEnergia and MediaNoisi turn a time
 * span into index ranges and average slices of the Energias and Silences arrays held in a
 * GlobalParamSAS. The line helpers act on the LinSRT passed as a parameter, not on this.
 */
using System;

namespace SAS
{
    public class LinSRT
    {
        /// <summary>
        /// -1 marks unset values; LineaVaciaSAS treats a line whose four numeric fields are all
        /// still -1 as empty.
        /// </summary>
        public float Tini = -1;
        public float Tfin = -1;
        public float Energy = -1;
        public float Silence = -1;
        /// <summary>
        /// Rows are filled from index 0 upward, and the first null or "" slot ends the text.
        /// </summary>
        public string[] Texto = new string[21];

        public LinSRT()
        {
        }

        #region Operaciones con Líneas

        /// <summary>
        /// The text rows are ignored; only a null line or all four sentinel values count as empty.
        /// </summary>
        public bool LineaVaciaSAS(LinSRT SRT_Linea)
        {
            if (SRT_Linea == null ||
                (SRT_Linea.Tini == -1 &&
                 SRT_Linea.Tfin == -1 &&
                 SRT_Linea.Energy == -1 &&
                 SRT_Linea.Silence == -1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stops at the first null or "" slot even when later slots hold text, so the result is
        /// between 0 and 21.
        /// </summary>
        public int LongText(LinSRT Linea)
        {
            int Cont = 0;
            while (Cont < 21 && Linea.Texto[Cont] != null && Linea.Texto[Cont] != "") { Cont++; }
            return Cont;
        }
        /// <summary>
        /// When all 21 slots are full, Long is 21 and the text is dropped without error. The same
        /// object passed in is returned.
        /// </summary>
        public LinSRT InsertaTexto_al_Final(LinSRT Linea, String Texto)
        {
            int Long = this.LongText(Linea);
            if (Long <= 20)
            {
                Linea.Texto[Long] = Texto;
            }
            return Linea;
        }

        /// <summary>
        /// True only for a partial overlap where one line starts and ends strictly later than the
        /// other. For example, [1,3] and [2,4] give true, while [1,4] and [2,3] (containment) or
        /// lines sharing an endpoint give false.
        /// </summary>
        public bool Solapadas(LinSRT Linea_Origen, LinSRT Linea_Destino)
        {
            if (Linea_Destino != null && Linea_Origen != null)
            {
                if (((Linea_Destino.Tfin > Linea_Origen.Tini) && (Linea_Origen.Tfin > Linea_Destino.Tini) && (Linea_Destino.Tini > Linea_Origen.Tini) && (Linea_Destino.Tfin > Linea_Origen.Tfin))
                    || ((Linea_Origen.Tfin > Linea_Destino.Tini) && (Linea_Destino.Tfin > Linea_Origen.Tini) && (Linea_Origen.Tini > Linea_Destino.Tini) && (Linea_Origen.Tfin > Linea_Destino.Tfin)))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        #endregion

        #region Conversiones

        /// <summary>
        /// Expects fixed positions "HH:MM:SS,mmm"; "01:02:03,450" gives 3600 + 120 + 3 + 0.45 =
        /// 3723.45.
        /// </summary>
        public float Convierte_a_Tiempo(String Tstring)
        {
            float Tiempo, Ms;
            int H, M, S;
            String HH = Tstring.Substring(0, 2);
            String MM = Tstring.Substring(3, 2);
            String SS = Tstring.Substring(6, 2);
            String msMS = Tstring.Substring(9, 3);

            H = (Convert.ToInt32(Convert.ToSingle(HH) * 3600));
            M = (Convert.ToInt16(Convert.ToSingle(MM) * 60));
            S = (Convert.ToInt16(Convert.ToSingle(SS)));
            Ms = (Convert.ToSingle(msMS) * 0.001f);
            Tiempo = H + M + S + Ms;

            return Tiempo;

        }

        /// <summary>
        /// Worked case: 3723.45 gives H1 = 1, M1 = floor(62.06) - 60 = 2, S1 = 3 and Ms1 = 450, so
        /// the string is "01:02:03,450".
        /// </summary>
        public string Convierte_a_Tstring(Single Tiempo)
        {
            // Rounded to whole milliseconds first, so the remainder below never rounds up to 1000.
            Tiempo = (float)(Math.Round(Tiempo * 1000.0) / 1000.0);
            var H1 = Convert.ToInt16(Math.Floor(Tiempo / 3600)); //H
            var M1 = Convert.ToInt16(Math.Floor(Tiempo / 60)) - H1 * 60; // M
            var S1 = Convert.ToInt16(Math.Floor(Tiempo - H1 * 3600 - M1 * 60)); //S
            var Ms1 = Convert.ToInt16((Tiempo - H1 * 3600 - M1 * 60 - S1) * 1000);//Ms

            string Tstring;
            string H = Convert.ToString(H1); //H
            string M = Convert.ToString(M1); //M
            string S = Convert.ToString(S1); //S
            string Ms = Convert.ToString(Ms1);//Ms

            if (H.Length <= 1) { H = "0" + H; }
            if (M.Length <= 1) { M = "0" + M; }
            if (S.Length <= 1) { S = "0" + S; }
            // Pads milliseconds to three digits: 5 becomes "005" and 45 becomes "045".
            if (Ms.Length <= 1) { Ms = "00" + Ms; }
            if (Ms.Length == 2) { Ms = "0" + Ms; }

            Tstring = H.Substring(0, 2) + ":" + M.Substring(0, 2) + ":" + S.Substring(0, 2) + "," + Ms.Substring(0, 3);


            return Tstring;
        }

        /// <summary>
        /// Expects a one-digit hour and centiseconds, as in "H:MM:SS.cc"; "0:01:05.25" gives 0 + 60
        /// + 5 + 0.25 = 65.25.
        /// </summary>
        public float Convierte_a_Tiempo_ASS(String Tstring)
        {
            float Tiempo, Ms;
            int H, M, S;
            String H1 = Tstring.Substring(0, 1);
            String MM = Tstring.Substring(2, 2);
            String SS = Tstring.Substring(5, 2);
            String msMS = Tstring.Substring(8, 2);

            H = (Convert.ToInt16(Convert.ToSingle(H1) * 3600));
            M = (Convert.ToInt16(Convert.ToSingle(MM) * 60));
            S = (Convert.ToInt16(Convert.ToSingle(SS)));
            Ms = (Convert.ToSingle(msMS) * 0.01f);
            Tiempo = H + M + S + Ms;

            return Tiempo;
        }

        #endregion

        /// <summary>
        /// Uses 100 indexes per second. For ini 1.234 and fin 1.5 it averages indexes 123 to 150,
        /// which is 28 values. If both ends are past the array, it returns 0.
        /// </summary>
        public float MediaEnergia(GlobalParamSAS GlobalParams, float ini, float fin)
        {
            int Tam = GlobalParams.Energias.Length;
            bool Err = false;
            int Int_Ini = (int)Math.Floor(System.Convert.ToDouble(ini * 100));
            int Int_fin = (int)Math.Floor(System.Convert.ToDouble(fin * 100));

            // Past-the-end input is rejected when both ends lie at or beyond the array end;
            // otherwise the end is clamped to the last index.
            if (Int_fin >= Tam && Int_Ini >= Tam)
            {
                Err = true;
            }
            else if (Int_fin >= Tam && Int_Ini < Tam)
            {
                Int_fin = Tam - 1;
            }

            if (Err == false)
            {
                float Sum = 0;
                // Sums indexes Int_Ini to Int_fin, the Int_fin-Int_Ini+1 values it divides by.
                for (int i = Int_Ini; i <= Int_fin; i++)
                {
                    Sum = Sum + GlobalParams.Energias[i];
                }
                return Sum / (Int_fin - Int_Ini + 1);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses 200 indexes per second, offset by 0.015 s. The start index is raised to at least 3,
        /// so an ini near 0.02 (computed index 0 or 1) starts from 3. The range rules match
        /// MediaEnergia.
        /// </summary>
        public float MediaNoisi(GlobalParamSAS GlobalParams, float ini, float fin)
        {
            int Tam = GlobalParams.Silences.Length;
            bool Err = false;
            int Int_Ini = (int)Math.Floor(System.Convert.ToDouble((ini - 0.015f) * 200));
            int Int_fin = (int)Math.Floor(System.Convert.ToDouble((fin - 0.015f) * 200));

            if (Int_Ini < 3)
            {
                Int_Ini = (int)Math.Floor(System.Convert.ToDouble(3));
            }

            if (Int_fin >= Tam && Int_Ini >= Tam)
            {
                Err = true;
            }
            else if (Int_fin >= Tam && Int_Ini < Tam)
            {
                Int_fin = Tam - 1;
            }

            if (Err == false)
            {
                float Sum = 0;
                // Reads Int_Ini-1 through Int_fin-1, which is Int_fin-Int_Ini+1 values, matching
                // the divisor below. With Int_Ini at least 3, the lowest index read is 2.
                for (int i = Int_Ini - 1; i < Int_fin; i++)
                {
                    Sum = Sum + GlobalParams.Silences[i];
                }
                return Sum / (Int_fin - Int_Ini + 1);
            }
            else
            {
                return 0;
            }
        }

    }
}
