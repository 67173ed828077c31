using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

// En esta clase se gestionan los datos del subtítulo de format SRT.
// Se almacenan 3 líneas por cada "Sub-Entry" si se tiene un vector de 
// subtítulos denominado por ejemplo "Subtitle", el contenido de la linea 
// de subtítulo iría en Subtitle[i].texto[0] y Subtitle[i].texto[1]  

namespace SAS
{
    /// <summary>
    /// Holds subtitle lines in Sub, indexed from 1 in the parsing methods below; slot 0 is created
    /// but left unused, and the first empty line in Sub ends the list for LongTotalSAS.
    /// </summary>
    public class SRT : LinSRT
    {
        public LinSRT[] Sub;//desde 1 hasta n

        /// <summary>
        /// Builds Longitud empty lines, so new SRT(1) is a list with no usable entries, and each
        /// inserted line then goes to index 1 and beyond.
        /// </summary>
        public SRT(Int32 Longitud)
        {
            Sub = new LinSRT[Longitud];

            for (int i = 0; i < Longitud; i++)
            {
                Sub[i] = new LinSRT();
            }

        }

        /// <summary>
        /// Parses an SRT file read with the default encoding; when the file does not exist, Sub
        /// stays null and LongTotalSAS returns -1 for this object.
        /// </summary>
        public SRT(string Path)
        {

            if (File.Exists(Path))
            {
                string[] Subt = File.ReadAllLines(Path);
                int Longitud = Subt.Length;//la ultima línea no se considera
                // Allocates one slot per three file lines plus the unused slot 0, so the entry
                // number read from each block must stay within Longitud / 3 or the assignment to
                // Sub[ind_subt] goes out of range.
                Sub = new LinSRT[Longitud / 3 + 1];

                Int32 ind_subt;
                int j;
                string Str_tempini, Str_tempfin;
                float Tempini, Tempfin;

                for (int i = 0; i < Sub.Length; i++)
                {
                    Sub[i] = new LinSRT();
                }

                for (int i = 0; i < Longitud; i++)
                {
                    if (Subt[i] != null && Subt[i] != "") //aquí se inserta un control para que no entre dentro en caso de formato engañoso
                    {
                        // Expects the block to begin with an entry number; Convert.ToInt16 throws
                        // on text or values above 32767.
                        ind_subt = Convert.ToInt16(Subt[i]); i++;//Indice del subtítulo
                        // Takes the timestamps at fixed positions, assuming "hh:mm:ss,mmm -->
                        // hh:mm:ss,mmm" with start at 0 and end at 17, each 12 characters long.
                        Str_tempini = Subt[i].Substring(0, 12);
                        Str_tempfin = Subt[i].Substring(17, 12);
                        Tempini = this.Convierte_a_Tiempo(Str_tempini);
                        Tempfin = this.Convierte_a_Tiempo(Str_tempfin);
                        Sub[ind_subt].Tini = Tempini;
                        Sub[ind_subt].Tfin = Tempfin;

                        // Copies text lines until a blank line or end of file; how many fit
                        // depends on the size of Texto in LinSRT.
                        for (j = i + 1; j < Longitud && Subt[j] != null && Subt[j] != ""; j++)
                        {
                            Sub[ind_subt].Texto[j - i - 1] = Subt[j];
                        }

                        // Leaves i on the blank separator, and the loop's i++ then moves to the
                        // next entry number.
                        i = j;//Salta hasta la línea vacia entre entradas ( salta hasta donde llego ) 
                    }//if
                }//for
            }//if existe el archivo
        }

        /// <summary>
        /// Same parsing as the path-only constructor, except that the file is read with the given
        /// encoding.
        /// </summary>
        public SRT(string Path, Encoding Codificacion)
        {

            if (File.Exists(Path))
            {
                string[] Subt = File.ReadAllLines(Path, Codificacion);
                int Longitud = Subt.Length;//la ultima línea no se considera
                Sub = new LinSRT[Longitud / 3 + 1];

                Int32 ind_subt;
                int j;
                string Str_tempini, Str_tempfin;
                float Tempini, Tempfin;

                for (int i = 0; i < Sub.Length; i++)
                {
                    Sub[i] = new LinSRT();
                }

                for (int i = 0; i < Longitud; i++)
                {
                    if (Subt[i] != null && Subt[i] != "") //aquí se inserta un control para que no entre dentro en caso de formato engañoso
                    {
                        ind_subt = Convert.ToInt16(Subt[i]); i++;//Indice del subtítulo
                        Str_tempini = Subt[i].Substring(0, 12);
                        Str_tempfin = Subt[i].Substring(17, 12);
                        Tempini = this.Convierte_a_Tiempo(Str_tempini);
                        Tempfin = this.Convierte_a_Tiempo(Str_tempfin);
                        Sub[ind_subt].Tini = Tempini;
                        Sub[ind_subt].Tfin = Tempfin;

                        for (j = i + 1; j < Longitud && Subt[j] != null && Subt[j] != ""; j++)
                        {
                            Sub[ind_subt].Texto[j - i - 1] = Subt[j];
                        }

                        i = j;//Salta hasta la línea vacia entre entradas ( salta hasta donde llego ) 
                    }//if
                }//for
            }//if existe el archivo
        }

        /// <summary>
        /// Copies times and text of each used line into a new array sized LongTotalSAS + 1, so slot
        /// 0 stays unused and the copy ends just after the last used line.
        /// </summary>
        public SRT(SRT Subt)
        {
            // A null source gives -1 here, and the array size becomes 0.
            int Longitud = this.LongTotalSAS(Subt);

            this.Sub = new LinSRT[Longitud + 1];
            for (Int32 i = 1; i <= Longitud; i++) //el indice de subtítulo está desde 1 a la longitud util en este caso
            {
                Sub[i] = new LinSRT();
            }

            for (Int32 i = 1; i < (Longitud + 1); i++)
            {
                // Energy and Silence are not copied, so a copy made this way keeps only times and
                // text.
                Sub[i].Tini = Subt.Sub[i].Tini; ;
                Sub[i].Tfin = Subt.Sub[i].Tfin;

                for (int j = 0; j < LongText(Subt.Sub[i]); j++)
                {
                    Sub[i].Texto[j] = Subt.Sub[i].Texto[j];
                }

            }//for
        }

        /// <summary>
        /// Copies times and text of Subt's used lines and adds Linea after them, so slot 0 stays
        /// unused; as in the copy constructor, Energy and Silence are not copied.
        /// </summary>
        public SRT(SRT Subt, LinSRT Linea)
        {

            int Longitud = this.LongTotalSAS(Subt);
            SRT SubtT = new SRT(Longitud + 2); // Se incluye la línea nueva (recorridos diferentes) + el "1er 0" que no se utiliza
            this.Sub = SubtT.Sub;

            for (Int32 i = 1; i <= Longitud; i++)
            {
                Sub[i].Tini = Subt.Sub[i].Tini; ;
                Sub[i].Tfin = Subt.Sub[i].Tfin;

                for (int j = 0; j < LongText(Subt.Sub[i]); j++)
                {
                    Sub[i].Texto[j] = Subt.Sub[i].Texto[j];
                }

            }//for

            Sub[Longitud + 1].Tini = Linea.Tini;
            Sub[Longitud + 1].Tfin = Linea.Tfin;


            for (int j = 0; j < LongText(Linea); j++)
            {
                Sub[Longitud + 1].Texto[j] = Linea.Texto[j];
            }

        }



        /// <summary>
        /// Counts used lines from index 1 up to the first empty line; returns -1 for a null SRT or
        /// a null Sub, so callers that test for &gt; 0 treat both cases as empty.
        /// </summary>
        public Int32 LongTotalSAS(SRT Subt)
        {
            if ((Subt != null) && (Subt.Sub != null))
            {
                Int32 Longitud = 0;
                for (Int32 i = 1; i < Subt.Sub.Length && !this.LineaVaciaSAS(Subt.Sub[i]); i++)
                {
                    Longitud++;
                }
                return Longitud;
            }
            else
            {
                return -1; //Esto significaría que algo ha fallado
            }
        }

        /// <summary>
        /// Main pass: groups pitch marks into voiced stretches, sends each stretch to epoch
        /// analysis, silence analysis or direct output depending on its length, energy and noise,
        /// then optionally post-processes the result and removes overlaps.
        /// </summary>
        public SRT EndPoint(GlobalParamSAS GlobalParams)
        {

            SRT Sincr = new SRT(1);

            float[] PP = GlobalParams.pperiod;
            float[] EpV = GlobalParams.Epoch;
            bool MAL = false;

            // With fewer than 10 epochs the epoch data is treated as failed; a very high
            // TminGoEpoch keeps the duration test from routing stretches to GoEpoch, and MAL turns
            // on the GoSilen fallback.
            if (EpV.Length < 10)
            {
                GlobalParams.TminGoEpoch = 50000; //Variable pensada simplemente para que nunca entre
                MAL = true;
                GlobalParams.Fallo_Procesado_Epoch = true;
                GlobalParams.Add_to_DEBUG("FALLO EN EL PROCESADO DEL EPOCH!!!");
            }

            float EM, UmbralEnergia;
            // Threshold is average energy over the whole signal times ETHpMax; an empty Energias
            // array makes Average throw.
            EM = GlobalParams.Energias.Average(); //media energía cuenta todo el vector, lo cual se ajusta más a la realidad
            //debido a las pequeñas duraciones de entre medias del 10 de noviembre.
            UmbralEnergia = EM * GlobalParams.ETHpMax;

            if (GlobalParams.Debug_Activado == true)
            {
                GlobalParams.Add_to_DEBUG("pperiod dentro procesado long: " + PP.Length);
                GlobalParams.Add_to_DEBUG("Epoch dentro procesado long: " + EpV.Length);
                GlobalParams.Add_to_DEBUG("Energía media dentro procesado: " + EM);
            }


            int i;
            int indinic = 0;//indice donde comienza el pitch
            int varaux = 1;
            float AcDurPitch = 0;
            // Adjacent pitch marks closer than DEMM belong to one stretch; a wider gap closes the
            // stretch, and it is kept only when its accumulated duration exceeds DM.
            for (i = 0; i < PP.Length - 1; i++)
            {
                if (GlobalParams.Debug_Activado == true)
                {
                    GlobalParams.Add_to_DEBUG("Iteración del bucle general: " + i);
                }
                if ((PP[i + 1] - PP[i]) < (GlobalParams.DEMM)) //pitchMerge
                {
                    // varaux == 1 means no stretch is open, so the index of the first mark of the
                    // new stretch is stored.
                    if (varaux == 1)
                    {
                        indinic = i;
                        varaux = 0;
                    }
                    AcDurPitch = AcDurPitch + PP[i + 1] - PP[i];

                    if (GlobalParams.Debug_Activado == true)
                    {
                        GlobalParams.Add_to_DEBUG("muestra pitc dur>: " + i);
                    }
                }
                else //si es no pitch
                {
                    varaux = 1;//para resetear si es que está en el umbral

                    if (AcDurPitch > (GlobalParams.DM))
                    {
                        //calculo las medias de energía y de silencios
                        float MedEnerg = MediaEnergia(GlobalParams, PP[indinic], PP[i]);
                        float MedSil_Octavas = MediaNoisi(GlobalParams, PP[indinic], PP[i]);

                        //umbralización
                        //2 opciones para meter en epoch
                        if (AcDurPitch > GlobalParams.TminGoEpoch || MedEnerg > UmbralEnergia)
                        {
                            SRT SincrPorEpoch = GoEpoch(GlobalParams, PP[indinic], PP[i]);
                            if (LongTotalSAS(SincrPorEpoch) > 0)
                            {
                                for (int j = 1; j <= LongTotalSAS(SincrPorEpoch); j++)
                                {
                                    Sincr = InsertaLin_al_FinalSAS(Sincr, SincrPorEpoch.Sub[j]);

                                    if (GlobalParams.Debug_Activado == true)
                                    {
                                        GlobalParams.Add_to_DEBUG("Inserta línea por Epoch o Silen: " + i);
                                    }
                                }
                            }
                        }
                        else if ((MAL == true) && AcDurPitch > GlobalParams.TminGoSinlenPorFalloEpoch) //si el epoch está mal se procesa por Silens o por BrainDead
                        {
                            SRT SincrPorSilen = GoSilen(GlobalParams, PP[indinic], PP[i]);
                            if (LongTotalSAS(SincrPorSilen) > 0)
                            {
                                for (int j = 1; j <= LongTotalSAS(SincrPorSilen); j++)
                                {
                                    Sincr = InsertaLin_al_FinalSAS(Sincr, SincrPorSilen.Sub[j]);
                                }
                            }
                        }
                        else if (MedSil_Octavas <= GlobalParams.SilenLimit && MedEnerg <= UmbralEnergia)
                        {
                            LinSRT NuevaLin = new LinSRT();
                            NuevaLin.Tini = PP[indinic];
                            NuevaLin.Tfin = PP[i];
                            NuevaLin.Energy = MedEnerg;
                            NuevaLin.Silence = MedSil_Octavas;
                            Sincr = InsertaLin_al_FinalSAS(Sincr, NuevaLin);

                            if (GlobalParams.Debug_Activado == true)
                            {
                                GlobalParams.Add_to_DEBUG("Inserta línea por Pitch: " + i + "; Tini: " + NuevaLin.Tini + "; Tfin: " + NuevaLin.Tfin);
                            }
                        }

                    }
                    // Resets after every gap, even when the stretch was too short to keep.
                    AcDurPitch = 0;

                }//if // SE PROCESA CUANDO NO ES PITCH
            }//for

            // A stretch still open when the loop ends has not been closed by a gap, so it is
            // handled here the same way; after the loop i equals PP.Length - 1.
            if (AcDurPitch > (GlobalParams.DM)) //Procesa ultima linea
            {
                //calculo las medias de energía y de silencios
                float MedEnerg = MediaEnergia(GlobalParams, PP[indinic], PP[PP.Length - 1]);
                float MedSil_Octavas = MediaNoisi(GlobalParams, PP[indinic], PP[PP.Length - 1]);


                if (AcDurPitch > GlobalParams.TminGoEpoch || MedEnerg > UmbralEnergia)
                {
                    SRT SincrPorEpoch = GoEpoch(GlobalParams, PP[indinic], PP[i]);
                    if (LongTotalSAS(SincrPorEpoch) > 0)
                    {
                        for (int j = 1; j <= LongTotalSAS(SincrPorEpoch); j++)
                        {
                            Sincr = InsertaLin_al_FinalSAS(Sincr, SincrPorEpoch.Sub[j]);

                            if (GlobalParams.Debug_Activado == true)
                            {
                                GlobalParams.Add_to_DEBUG("Inserta línea por Epoch o Silen (FINAL): " + i);
                            }
                        }
                    }
                }
                else if ((MAL == true) && AcDurPitch > GlobalParams.TminGoSinlenPorFalloEpoch) //si el epoch está mal se procesa por Silens o por BrainDead
                {
                    SRT SincrPorSilen = GoSilen(GlobalParams, PP[indinic], PP[i]);
                    if (LongTotalSAS(SincrPorSilen) > 0)
                    {
                        for (int j = 1; j <= LongTotalSAS(SincrPorSilen); j++)
                        {
                            Sincr = InsertaLin_al_FinalSAS(Sincr, SincrPorSilen.Sub[j]);
                        }
                    }
                }
                else if (MedSil_Octavas <= GlobalParams.SilenLimit && MedEnerg <= UmbralEnergia)
                {
                    LinSRT NuevaLin = new LinSRT();
                    NuevaLin.Tini = PP[indinic];
                    NuevaLin.Tfin = PP[i];
                    NuevaLin.Energy = MedEnerg;
                    NuevaLin.Silence = MedSil_Octavas;
                    Sincr = InsertaLin_al_FinalSAS(Sincr, NuevaLin); //esta función no hay que tocarla, a priori.

                    if (GlobalParams.Debug_Activado == true)
                    {
                        GlobalParams.Add_to_DEBUG("Inserta línea por Pitch (FINAL): " + i + "; Tini: " + NuevaLin.Tini + "; Tfin: " + NuevaLin.Tfin);
                    }
                }
            }

            if (GlobalParams.Debug_Activado == true)
            {
                GlobalParams.Add_to_DEBUG("Longitud SRT Final sin ProcesaT:  " + LongTotalSAS(Sincr));
            }
            //PROCESAMIENTO ADICIONAL
            if (GlobalParams.procesar == true)
            {
                //Fusión de acuerdo a la distancia entre líneas, además con una duración inferior a TlinLarga se extiende el subtítulo si está solo
                Sincr = ProcesaT(Sincr, GlobalParams, -1);

                if (GlobalParams.Debug_Activado == true)
                {
                    GlobalParams.Add_to_DEBUG("Longitud SRT Final con ProcesaT:  " + LongTotalSAS(Sincr));
                }
            }
            // Runs even when procesar is off, so the returned lines never start before the
            // previous line ends.
            Sincr = EliminaSolape(Sincr, false);

            return Sincr;// Se devuelve la estructura completa de subtítulos;
        }//método



        /// <summary>
        /// Refines the interval [Tini, Tfin] with epoch marks: finds the epoch indices that bound
        /// it, groups close epochs into stretches, and sends long ones to GoSilen.
        /// </summary>
        public SRT GoEpoch(GlobalParamSAS GlobalParams, float Tini, float Tfin)
        {
            SRT Sincronizacion = new SRT(1); //vector de pos 1 a pos 1 (un único término que es 0).
            //averiguar posiciones en epoch según el tini y tfin
            // parametros

            float[] ep = GlobalParams.Epoch;
            bool pini = false;
            bool pfin = false;
            int indiniep = 0;
            int indfinep = 0;
            int i;
            // The else branch means the end index is never taken at the same epoch as the start;
            // indfinep stays 0 when no epoch reaches Tfin after the start.
            for (i = 0; i < ep.Length && pfin == false; i++)
            {
                if (ep[i] >= Tini && pini == false) //Cuando el EPoch es mayor o igual que Tini de entrada
                {
                    indiniep = i;
                    pini = true;
                }
                else if (ep[i] >= Tfin && pfin == false)
                {
                    indfinep = i;
                    pfin = true;
                }
            }


            float EM, UmbralEnergia;
            EM = GlobalParams.Energias.Average();
            UmbralEnergia = EM * GlobalParams.ETHpMax;
            int varaux = 1;
            float duracion = 0;
            int indvozini = 0;//"INICIO CADENA DE SILENCIOS"
                              //recorre el intervalo entre Tini y Tfin
            for (i = indiniep; i < indfinep; i++)
            {
                // Epochs closer than DEMM_Epoch extend the current voiced stretch, and a wider gap
                // closes it.
                if ((ep[i + 1] - ep[i]) < GlobalParams.DEMM_Epoch) //TMerge 
                {
                    if (varaux == 1)
                    {
                        indvozini = i;
                        varaux = 0;
                    }
                    duracion = duracion + ep[i + 1] - ep[i];
                }
                else //si es no voz
                {
                    varaux = 1;//para resetear si es que está en el umbral

                    if (duracion > GlobalParams.DM_Epoch)
                    {
                        //calculo las medias de energía y de silencios
                        float MedEnerg = MediaEnergia(GlobalParams, ep[indvozini], ep[i]);
                        float MedSil_Octavas = MediaNoisi(GlobalParams, ep[indvozini], ep[i]);

                        //umbralización
                        //si es más largo que TminGoSilen se procesa por silencios
                        if (duracion > GlobalParams.TminGoSilen)
                        {
                            SRT SincronauxSilen = GoSilen(GlobalParams, ep[indvozini], ep[i]);
                            if (LongTotalSAS(SincronauxSilen) > 0)
                            {
                                for (int j = 1; j <= LongTotalSAS(SincronauxSilen); j++)
                                {
                                    Sincronizacion = InsertaLin_al_FinalSAS(Sincronizacion, SincronauxSilen.Sub[j]);
                                }
                            }
                        }
                        //si su energía NO supera los umbrales, se parsea en sincroEpoch
                        else if (MedSil_Octavas <= GlobalParams.SilenlimitEpoch && MedEnerg <= UmbralEnergia)
                        {
                            LinSRT NuevaLin = new LinSRT();
                            NuevaLin.Tini = ep[indvozini];
                            NuevaLin.Tfin = ep[i];
                            NuevaLin.Energy = MedEnerg;
                            NuevaLin.Silence = MedSil_Octavas;
                            Sincronizacion = InsertaLin_al_FinalSAS(Sincronizacion, NuevaLin);
                        }

                    }//fin if si duración es ta larga como para procii
                    duracion = 0;

                }//if voz o slinencio
            }

            // Handles a stretch still open at indfinep; after the loop i equals indfinep.
            if (duracion > GlobalParams.DM_Epoch)
            {
                //calculo las medias de energía y de silencios
                float MedEnerg = MediaEnergia(GlobalParams, ep[indvozini], ep[i]);
                float MedSil_Octavas = MediaNoisi(GlobalParams, ep[indvozini], ep[i]);

                //umbralización
                //si es más largo que TminGoSilen se procesa por silencios
                if (duracion > GlobalParams.TminGoSilen)
                {
                    SRT SincronauxSilen = GoSilen(GlobalParams, ep[indvozini], ep[i]);
                    if (LongTotalSAS(SincronauxSilen) > 0)
                    {
                        for (int j = 1; j <= LongTotalSAS(SincronauxSilen); j++)
                        {
                            Sincronizacion = InsertaLin_al_FinalSAS(Sincronizacion, SincronauxSilen.Sub[j]);
                        }
                    }

                    //si su energía NO supera los umbrales, se parsea en sincroEpoch
                }
                else if (MedSil_Octavas <= GlobalParams.SilenlimitEpoch && MedEnerg <= UmbralEnergia)
                {
                    LinSRT NuevaLin = new LinSRT();
                    NuevaLin.Tini = ep[indvozini];
                    NuevaLin.Tfin = ep[i];
                    NuevaLin.Energy = MedEnerg;
                    NuevaLin.Silence = MedSil_Octavas;
                    Sincronizacion = InsertaLin_al_FinalSAS(Sincronizacion, NuevaLin);
                }

            }
            //si el intervalo en EPOCH es inferior al minimo procesa por silenciosss
            if (indfinep == 0)
            {
                SRT SincronauxSilen = GoSilen(GlobalParams, Tini, Tfin);
                if (LongTotalSAS(SincronauxSilen) > 0)
                {
                    for (int j = 1; j <= LongTotalSAS(SincronauxSilen); j++)
                    {
                        Sincronizacion = InsertaLin_al_FinalSAS(Sincronizacion, SincronauxSilen.Sub[j]);
                    }
                }
            }

            return Sincronizacion;
        }//método sincroEpoch

        /// <summary>
        /// Splits [Tini, Tfin] using silence frames at 200 per second with a 15 ms offset, so frame
        /// n is centred near 0.015 + n/200 seconds.
        /// </summary>
        public SRT GoSilen(GlobalParamSAS GlobalParams, float Tini, float Tfin)
        {
            SRT Sincronauxiliar = new SRT(1); //vector de pos 1 a pos 1 (un único término que es 0).
                                              // parametros

            int LongSilences = GlobalParams.Silences.Length;

            // Example: Tini = 1.015 s gives (1.015 - 0.015) * 200 = frame 200.
            int IndFrameIni = (int)Math.Floor(Convert.ToDouble((Tini - (float)0.015) * 200));
            int IndFrameFin = (int)Math.Floor(Convert.ToDouble((Tfin - (float)0.015) * 200));

            // Frames below 3 (start before about 30 ms) are snapped to frame 0.
            if (IndFrameIni < 3)
            { IndFrameIni = 0; }

            // Clamps the end to the array length when only the end overruns; if both ends are past
            // the data, nothing is processed and an empty result is returned.
            if (IndFrameFin > LongSilences && IndFrameIni < LongSilences)
            { IndFrameFin = LongSilences; }

            if ((IndFrameIni <= LongSilences) && (IndFrameFin <= LongSilences))
            {
                //índices superior a 3 (7,5ms) y tambien menores que la long total del vector

                int TMerge = (int)System.Math.Floor(Convert.ToDouble(GlobalParams.DEMM_SilenT * 200));
                int TL = (int)System.Math.Floor(Convert.ToDouble(GlobalParams.DM_SilenT * 200));

                float EM = GlobalParams.Energias.Average();
                float UmbralEnergia = EM * GlobalParams.ETHsMax;


                int varaux = 1;
                int IndIniSREST = 0, duracion = 0, IndFinSREST = 0, auxcont = 0;
                // Frames under SilenLimitS count as speech; once more than TMerge non-speech
                // frames follow, the run closes. Frames past the interval count as non-speech,
                // so a run still open at its end closes there as after a pause.
                for (int i = IndFrameIni; i < IndFrameFin - 1 || varaux == 0; i++)
                {
                    if (i < IndFrameFin - 1 && GlobalParams.Silences[i] < GlobalParams.SilenLimitS)
                    {
                        if (varaux == 1)
                        {
                            IndIniSREST = i;
                            varaux = 0;
                            duracion = 0;
                        }
                        // A pause counts from its own first frame.
                        auxcont = 0;
                        duracion++;
                    }
                    else
                    {
                        if (varaux == 0)
                        {
                            auxcont++;
                            duracion++;
                        }
                        if (auxcont > TMerge && varaux == 0)
                        {
                            varaux = 1;//para resetear si es que está en el umbral
                            // Subtracts 40 frames (0.2 s) from the end, which drops the non-speech
                            // tail counted in duracion.
                            IndFinSREST = duracion + IndIniSREST - 40;
                            int duraciontotal = IndFinSREST - IndIniSREST;
                            // Converts frames back to seconds with the same 15 ms offset plus one
                            // frame; for example frame 199 gives 200/200 + 0.015 = 1.015 s.
                            float AbajoBuffer = ((float)IndIniSREST + 1) / 200 + (float)0.015;
                            float ArribaBuffer = ((float)IndFinSREST + 1) / 200 + (float)0.015;


                            if (duraciontotal > TL)
                            {
                                float MedEnerg = MediaEnergia(GlobalParams, AbajoBuffer, ArribaBuffer);
                                float MedSil = MediaNoisi(GlobalParams, AbajoBuffer, ArribaBuffer);

                                if (MedSil <= GlobalParams.Media_Silenlimit && MedEnerg <= UmbralEnergia)
                                {
                                    LinSRT NuevaLin = new LinSRT();
                                    NuevaLin.Tini = AbajoBuffer;
                                    NuevaLin.Tfin = ArribaBuffer;
                                    NuevaLin.Energy = MedEnerg;
                                    NuevaLin.Silence = MedSil;
                                    Sincronauxiliar = InsertaLin_al_FinalSAS(Sincronauxiliar, NuevaLin);
                                }
                            }




                        }
                    }
                }//for
                // Merges the lines found here using DistMinLinSilen instead of the global line
                // distance.
                Sincronauxiliar = ProcesaT(Sincronauxiliar, GlobalParams, GlobalParams.DistMinLinSilen);
                return Sincronauxiliar;
            }
            return Sincronauxiliar;//es el SRT que devuelve vacío o con algún valor que ha obtenido
        }//método GoSilen

        /// <summary>
        /// Post-processing: merges lines closer than DistMinLin, widens short lines by Expansion
        /// and merges them with close neighbours, and splits lines that reach TlinLarga. -1 selects
        /// DistMinEntreLin.
        /// </summary>
        public SRT ProcesaT(SRT Sincro, GlobalParamSAS GlobalParams, float DistMinLin) //por restricciones de interfaz
        {
            //VERSION 1, estaria implantada simplemente para dividir los elementos

            if (DistMinLin == -1)
            {
                DistMinLin = GlobalParams.DistMinEntreLin;
            }

            int Longitud = this.LongTotalSAS(Sincro);

            if (Longitud >= 2)//con menos de 2 líneas no se ejecuta el código
            {
                bool S = false;
                int i = 1;//aparece donde se detecto la linea, que luego se anula (caso de linea pue no existe)
                          //i es la variable que recorre vector
                bool indicadorModInd = false; //var aux que sirve para, una vez se ha alterado el Indice, cuando empieze el "for" otra vez, no se incremente en
                                              //una posición más
                while (S == false) // bucle que recorre el Sincro
                {
                    // The index check comes first so that Sub[i + 1] is read only when line i has
                    // a following line.
                    if (i <= Longitud - 1 && Sincro.Sub[i + 1].Tini - Sincro.Sub[i].Tfin <= DistMinLin)//DIVIDE ENTRE LINEAS
                    {
                        Sincro = ConcatenaLinSigSAS(Sincro, i, GlobalParams);
                        Longitud = LongTotalSAS(Sincro);
                        // After a merge, line i holds new content, so the flag stops the loop from
                        // advancing and line i is checked again.
                        indicadorModInd = true;

                    }//baja

                    //concatenación y extensión
                    if (i <= Longitud && Sincro.Sub[i].Tfin - Sincro.Sub[i].Tini <= GlobalParams.TlinCorta)
                    {
                        // A first line starting within Expansion of zero is only extended forward,
                        // so its start never goes negative.
                        if (i == 1 && Sincro.Sub[i].Tini <= GlobalParams.Expansion) //la primera línea, si empieza muy pronto,
                                                                                    //solo se extiende hacia el final
                        {
                            Sincro.Sub[i].Tfin = Sincro.Sub[i].Tfin + GlobalParams.Expansion;
                        }
                        else //en el resto de casos, si se puede extenderá en ambos sentidos
                        {

                            Sincro.Sub[i].Tini = Sincro.Sub[i].Tini - GlobalParams.Expansion;
                            Sincro.Sub[i].Tfin = Sincro.Sub[i].Tfin + GlobalParams.Expansion;

                            //línea siguiente:
                            if (i <= Longitud - 1 && Sincro.Sub[i + 1].Tini - Sincro.Sub[i].Tfin <= DistMinLin)
                            {
                                Sincro = ConcatenaLinSigSAS(Sincro, i, GlobalParams);
                                Longitud = LongTotalSAS(Sincro);
                                indicadorModInd = true;
                            }

                            //línea anterior
                            if (i >= 2 && Sincro.Sub[i].Tini - Sincro.Sub[i - 1].Tfin <= DistMinLin)
                            {
                                Sincro = ConcatenaLinAntSAS(Sincro, i, GlobalParams);
                                Longitud = LongTotalSAS(Sincro);
                                indicadorModInd = true;
                            }
                        }//else
                    }

                    //bloque de decisión de si la línea es larga y por lo tanto se va a partir
                    if (i <= Longitud && Sincro.Sub[i].Tfin - Sincro.Sub[i].Tini >= GlobalParams.TlinLarga)
                    {
                        int VarAux;
                        // DivideLin replaces line i with several pieces and returns the index
                        // after the last piece; because the loop adds 1 unless the flag is set, 1
                        // is subtracted here in that case.
                        Sincro = DivideLin(Sincro, i, out VarAux, GlobalParams);//retorna el útimo índice del bloque que ha procesado esta función
                        Longitud = LongTotalSAS(Sincro);
                        if (indicadorModInd == true)
                        {
                            i = VarAux;
                        }
                        else //si no, tocaría restarle 1, pues el bucle incrementa al final de su iteración
                        {
                            i = VarAux - 1;
                        }
                    }

                    // Stops once i reaches the last line; Longitud is refreshed after every merge
                    // and split, so the end moves as lines are removed or added.
                    if (i >= Longitud)
                    {
                        S = true;
                    }


                    if (indicadorModInd == true)
                    {
                        indicadorModInd = false;
                    }
                    else
                    {
                        i++;
                    }


                }//while


                Sincro = EliminaSolape(Sincro, false);

                return Sincro;
            }
            else return Sincro; //si la variable no contiene 2 líneas de sincro o más, no se ejecuta el resto de la función y simplemente se retorna la variable dada

        }

        /// <summary>
        /// Splits line ind_linea into pieces of Tsegment seconds, minus SepTenDiv between pieces,
        /// and drops pieces whose noise is at or above SilenLimit. Lines at or above
        /// UmbralDurTodoRuido, or lists with fewer than two lines, are returned unchanged.
        /// </summary>
        public SRT DivideLin(SRT Sincro, int ind_linea, out int ind_linea_salida, GlobalParamSAS GlobalParams)
        {
            int Longitud = this.LongTotalSAS(Sincro);
            if (Longitud >= 2 && ind_linea <= Longitud)
            {
                if (Sincro.Sub[ind_linea].Tfin - Sincro.Sub[ind_linea].Tini < GlobalParams.UmbralDurTodoRuido) //Si el tramo de habla supera el umbral no entrará (por carga de procesador)
                {
                    // Example: 51 s with Tsegment 10 gives 5.1, so the ceiling is 6 pieces.
                    float LongTrozos = ((Sincro.Sub[ind_linea].Tfin - Sincro.Sub[ind_linea].Tini) / GlobalParams.Tsegment); //ej: si me da 5.1 tendré 5 trozos que seran segmentos de tiempo y otro algo mayor (creará una nueva división)
                    int EnteroLongitud = (int)Math.Ceiling(LongTrozos); //si utilizo por ejemplo esto para la anterior variable, me redondea en exceso al 6 y por tanto tengo trozos; el ultimo trozo sería de tamaño muy pequeño cercano a 0

                    float DurTotal = Sincro.Sub[ind_linea].Tfin - Sincro.Sub[ind_linea].Tini; //Duración de la línea
                    float DurSegm = GlobalParams.Tsegment;
                    float Tiniaux1 = Sincro.Sub[ind_linea].Tini;
                    float Tfinaux1 = Sincro.Sub[ind_linea].Tfin;
                    bool CondEspecial = false;
                    //#############BLOQUE SEPARACIÓN CON RESTO Y CONDICIÓN ESPECIAL (por si le sobró esa parte a la izquierda, siguiendo la instrucción)

                    if ((DurTotal % DurSegm) < 2 * GlobalParams.TlinCorta) //con 2*TlinCorta nunca se meterá en todo el caso de abajo
                    {
                        EnteroLongitud--; //entonces meteré ese "trozito" en el anterior segmento, que tendrá puede que INcluso 12 segs, si le ha sobrado 2/13de 10segs
                        CondEspecial = true;
                    }
                    //####################################################################################33333


                    SRT Sincroaux = new SRT(1); // es para añadir subtit nuevos sin eliminar el de origen
                                                //Fíjate que el Sincro no entra aquí como parametro 
                    SRT SincroauxAux = new SRT(Sincro);

                    for (int j = 1; j <= EnteroLongitud; j++) //el hecho de ser <= coincide con y justifica que el SincroauxAux tenga los subt a partir de 1
                    {
                        // Adds copies of the original line, so each piece keeps its text before
                        // its times are rewritten below.
                        Sincroaux = InsertaLin_al_FinalSAS(Sincroaux, SincroauxAux.Sub[ind_linea]);
                        // este bucle va a meter tantas sublineas como indique parte entera de longitud,pero ahora parten de la original
                    }

                    int indaux = 0;
                    for (int i = 1; i <= LongTotalSAS(Sincroaux); i++)
                    {
                        float AbajoBuffer = Tiniaux1 + indaux * DurSegm;
                        float ArribaBuffer = AbajoBuffer + DurSegm - GlobalParams.SepTenDiv;


                        //bloque para gestionar si el segmento final es corto como para no generar un segmento de tan solo 2 segundos 
                        if (CondEspecial == true && ArribaBuffer > Tfinaux1 - (DurSegm))
                        {
                            ArribaBuffer = Tfinaux1;
                        }
                        else if (CondEspecial == false && ArribaBuffer > Tfinaux1)
                        {
                            ArribaBuffer = Tfinaux1;
                        }//caso general
                         //fin bloque gestion segmento final

                        Sincroaux.Sub[i].Tini = AbajoBuffer;
                        Sincroaux.Sub[i].Tfin = ArribaBuffer;


                        Sincroaux.Sub[i].Energy = MediaEnergia(GlobalParams, Sincroaux.Sub[i].Tini, Sincroaux.Sub[i].Tfin); //hay que actualizar la energía de una linea cortada!!!!! 
                        Sincroaux.Sub[i].Silence = MediaNoisi(GlobalParams, Sincroaux.Sub[i].Tini, Sincroaux.Sub[i].Tfin); //hay que actualizar el silencio de una linea cortada!!!!!
                        if (Sincroaux.Sub[i].Silence >= GlobalParams.SilenLimit)
                        {
                            // The next piece moves down to index i and takes the next segment.
                            Sincroaux = EliminaLinSAS(Sincroaux, i);
                            i--;
                        }


                        indaux++;
                    }

                    // Inserts each piece before the original line, which moves the original to
                    // index indic, where it is removed afterwards.
                    int indic = ind_linea;
                    for (int k = 1; k <= LongTotalSAS(Sincroaux); k++)
                    {

                        Sincro = Inserta_Linea(Sincro, Sincroaux.Sub[k], indic);
                        indic = indic + 1;
                    }
                    Sincro = EliminaLinSAS(Sincro, indic);
                    ind_linea_salida = indic;
                    return Sincro;
                }//misiva a condición de si la linea era inferior al umbral
                else
                {
                    ind_linea_salida = ind_linea + 1;
                    return Sincro;
                }
            }//misiva a condición inicial
            else
            {
                ind_linea_salida = ind_linea + 1;
                return Sincro;
            }
        }//división tod

        /// <summary>
        /// Returns a rebuilt list without ind_linea; the original list is left as it was, so
        /// callers must use the returned value.
        /// </summary>
        public SRT EliminaLinSAS(SRT Sincro, int ind_linea) //Esta función elimina una línea en todos sus aspectos (excepto rectificar Longsubt
        {
            int Longitud = LongTotalSAS(Sincro);//Primero debe existir algo para llamar aquí 
            if (Longitud >= 1 && ind_linea <= Longitud)
            {
                SRT SincroFinal = new SRT(1);
                for (int i = 1; i <= Longitud; i++)
                {
                    if (i == ind_linea)
                    {
                        //no anyade nada para que se salte la linea y se ignore
                    }
                    else
                    {
                        SincroFinal = InsertaLin_al_FinalSAS(SincroFinal, Sincro.Sub[i]);
                    }
                }
                return SincroFinal;
            }
            else
                return Sincro;//retorna el original si la cosa estaba mal
        }

        /// <summary>
        /// Moves the start of the next line to 1 ms after the end of the current line. With
        /// PtoMed_Extremo set, both lines meet at the midpoint of the overlap instead.
        /// </summary>
        public SRT EliminaSolape(SRT Sincro, bool PtoMed_Extremo)
        {
            int Longitud = LongTotalSAS(Sincro);
            if (Longitud >= 2)//con menos de 2 líneas no se ejecuta el código
            {
                for (int i = 1; i < Longitud; i++)
                {
                    if (Solapadas(Sincro.Sub[(i + 1)], Sincro.Sub[i]) == true)
                    {
                        if (PtoMed_Extremo == true)
                        {
                            float PtoMed = (Sincro.Sub[(i + 1)].Tini + Sincro.Sub[i].Tfin) / 2;
                            Sincro.Sub[i].Tfin = PtoMed;
                            Sincro.Sub[(i + 1)].Tini = PtoMed + (float)0.001;
                        }
                        else // PtoMedExtremo = false
                        {
                            Sincro.Sub[(i + 1)].Tini = Sincro.Sub[i].Tfin + (float)0.001; //Solo cambiaría el inicio de la línea
                        }

                    }//if que procesa la existencia de solapes
                }
                return Sincro;
            }//misiva a condición inicial
            else return Sincro;
        }//fin elimina solape

        /// <summary>
        /// Handles gaps up to TSeparacion, either by merging the lines (i-- checks the merged line
        /// again) or by meeting at the midpoint with a 1 ms separation.
        /// </summary>
        public SRT ConcatenaLinProximasSAS(SRT Sincro, GlobalParamSAS GlobalParams, bool Concatena_Extiende)
        {
            int Longitud = this.LongTotalSAS(Sincro);
            if (Longitud >= 2 && GlobalParams.TSeparacion >= 0) //no acepta menos de 2 líneas
            {
                for (int i = 1; i < this.LongTotalSAS(Sincro); i++)
                {
                    if (Sincro.Sub[i + 1].Tini - Sincro.Sub[i].Tfin <= GlobalParams.TSeparacion)
                    {
                        if (Concatena_Extiende == true)
                        {
                            Sincro = ConcatenaLinSigSAS(Sincro, i, GlobalParams);
                            i--;
                        }
                        else
                        {
                            float PtoMed = (Sincro.Sub[i + 1].Tini + Sincro.Sub[i].Tfin) / 2;
                            Sincro.Sub[i].Tfin = PtoMed;
                            Sincro.Sub[i + 1].Tini = PtoMed + (float)0.001;
                        }

                    }//if procesamiento de juntar líneas

                }

                return Sincro;
            }//misiva a condición inicial
            else return Sincro;
        }

        /// <summary>
        /// Extends line ind_linea to the end of the next line, recomputes its energy, and removes
        /// the next line; Silence keeps the value of the first line.
        /// </summary>
        public SRT ConcatenaLinSigSAS(SRT Sincro, int ind_linea, GlobalParamSAS GlobalParams)
        {
            int Longitud = LongTotalSAS(Sincro);
            if (Longitud >= 2 && ind_linea < Longitud)
            {
                Sincro.Sub[ind_linea].Tfin = Sincro.Sub[ind_linea + 1].Tfin;
                Sincro.Sub[ind_linea].Energy = MediaEnergia(GlobalParams, Sincro.Sub[ind_linea].Tini, Sincro.Sub[ind_linea].Tfin); //hay que actualizar la energía 				
                Sincro = EliminaLinSAS(Sincro, ind_linea + 1);
                return Sincro;
            }
            else
                return Sincro;
        }

        /// <summary>
        /// Merges line ind_linea into the previous line; the last line is excluded by the condition
        /// ind_linea &lt; Longitud.
        /// </summary>
        public SRT ConcatenaLinAntSAS(SRT Sincro, int ind_linea, GlobalParamSAS GlobalParams)
        {
            int Longitud = LongTotalSAS(Sincro);
            if (Longitud >= 2 && ind_linea >= 2 && ind_linea < Longitud)
            {
                Sincro = this.ConcatenaLinSigSAS(Sincro, ind_linea - 1, GlobalParams);
                return Sincro;
            }
            else
                return Sincro;
        }

        /// <summary>
        /// Builds a new list one entry longer and copies values, not references; works on an empty
        /// list, because an SRT built with new SRT(1) has length 0.
        /// </summary>
        public SRT InsertaLin_al_FinalSAS(SRT Subt, LinSRT Linea) //si no hay ni una sola línea se puede utilizar
        {
            int Longitud = this.LongTotalSAS(Subt);
            int indic_final = Longitud + 1; //índice es el siguiente al final
            SRT SubtT = new SRT(Longitud + 2); // Se incluye la línea nueva (recorridos diferentes) + el "1er 0" que no se utiliza

            for (int i = 1; i < Longitud + 2; i++)
            {
                SubtT.Sub[i] = new LinSRT();
            }


            for (Int32 i = 1; i <= Longitud; i++)
            {
                SubtT.Sub[i].Tini = Subt.Sub[i].Tini; ;
                SubtT.Sub[i].Tfin = Subt.Sub[i].Tfin;
                SubtT.Sub[i].Energy = Subt.Sub[i].Energy;
                SubtT.Sub[i].Silence = Subt.Sub[i].Silence;


                for (int j = 0; j < LongText(Subt.Sub[i]); j++)
                {
                    SubtT.Sub[i].Texto[j] = Subt.Sub[i].Texto[j];
                }

            }//for


            SubtT.Sub[indic_final].Tini = Linea.Tini;
            SubtT.Sub[indic_final].Tfin = Linea.Tfin;
            SubtT.Sub[indic_final].Energy = Linea.Energy;
            SubtT.Sub[indic_final].Silence = Linea.Silence;

            for (int j = 0; j < LongText(Linea); j++)
            {
                SubtT.Sub[indic_final].Texto[j] = Linea.Texto[j];
            }

            return SubtT;
        }

        /// <summary>
        /// Returns a new list with Linea at posicion and later lines moved up by one; the lines
        /// themselves are shared with Subt, not copied. A position past the end returns Subt
        /// unchanged.
        /// </summary>
        public SRT Inserta_Linea(SRT Subt, LinSRT Linea, int posicion)
        {
            Int32 Longitud = this.LongTotalSAS(Subt);
            if (posicion <= Longitud)
            {

                int k = 1; //variable auxiliar para no ponerlo en el mismo orden que en Subt 
                SRT SubtT = new SRT(Longitud + 2); // Se incluye la línea nueva (recorridos diferentes) + el "1er 0" que no se utiliza

                for (Int32 i = 1; i <= (Longitud + 1); i++)
                {
                    if (i == posicion)
                    {
                        SubtT.Sub[i] = Linea; //linea a insertar
                    }
                    else
                    {
                        SubtT.Sub[i] = Subt.Sub[k];
                        k++;
                    }//misiva al if
                }//for

                return SubtT;
            }//if
            else
            {
                return Subt;//Si se hubiera equivocado me aseguro de que me devuelva algo (undo) 
            }

        }

        /// <summary>
        /// Moves every line by Retardo seconds in place.
        /// </summary>
        public SRT RetardoConstante(SRT Subt, float Retardo)
        {
            Int32 Longitud = this.LongTotalSAS(Subt);
            if ((Longitud) >= 1)
            {

                for (int i = 1; i <= Longitud; i++)
                {
                    Subt.Sub[i].Tini = Subt.Sub[i].Tini + Retardo;
                    Subt.Sub[i].Tfin = Subt.Sub[i].Tfin + Retardo;
                }

                return Subt;
            }
            else return Subt;
        }

        /// <summary>
        /// Scales every time by Coeff_Retardo in place, so the shift grows with time.
        /// </summary>
        public SRT RetardoLineal(SRT Subt, float Coeff_Retardo)
        {
            Int32 Longitud = this.LongTotalSAS(Subt);
            if (Longitud >= 1)
            {
                for (int i = 1; i <= Longitud; i++)
                {
                    Subt.Sub[i].Tini = Subt.Sub[i].Tini * Coeff_Retardo;
                    Subt.Sub[i].Tfin = Subt.Sub[i].Tfin * Coeff_Retardo;
                }

                return Subt;
            }
            else return Subt;
        }

        /// <summary>
        /// Writes four lines per subtitle: number, timing, a note with silence percentage and
        /// energy relative to the mean, and a blank line. Nothing is written if the folder does not
        /// exist.
        /// </summary>
        public void SaveSRT_SAS(string Ruta, Encoding Codificacion, GlobalParamSAS GlobalParams)
        {
            string RutaDirectorio;
            RutaDirectorio = Path.GetDirectoryName(Ruta);

            if (Directory.Exists(RutaDirectorio))
            {
                int Longitud;
                int k = 0;
                int AuxLong;
                AuxLong = this.Sub.Length;
                Longitud = AuxLong; //necesito saber la longitud total de la estructura (incluyendo la 0) ,para ayudarme en el "for"
                for (int i = 1; i < Longitud; i++)
                {
                    if (this.LineaVaciaSAS(this.Sub[i]) != true)
                    {
                        k = k + 2 //incremento otros 2 por las líneas habituales del formato
                            + 1 // incremento otro por las líneas que añadiré con info del los diferentes parametros al final de cada subt ("ultimolugar")					
                            + 1;// espacio vaciu finaul de cada bloque de subtints


                    }//if, solo cuenta las lineas que realmente no están vacias
                }//for
                // One extra slot beyond the written lines stays null.
                string[] Subt = new string[k + 1];//ultimoindic
                float EM = GlobalParams.Energias.Average();

                int indaux = 0;
                for (int i = 1; i < Longitud; i++)
                {
                    //condición filtrado líneas 
                    if (this.LineaVaciaSAS(Sub[i]) != true)
                    {
                        Subt[indaux] = "" + i;
                        indaux = indaux + 1;

                        Subt[indaux] = Convierte_a_Tstring(Sub[i].Tini) + " --> " + Convierte_a_Tstring(Sub[i].Tfin);
                        indaux = indaux + 1;
                        string TACombroToString, UmbPicoToStrin;

                        // Cut to five characters, for example 12.345678 becomes "12.34".
                        TACombroToString = (this.Sub[i].Silence * 100) //*100 para pasar de m.silencio(00,01,0001...) a %(1,0.1,0.01...)
                    .ToString();
                        UmbPicoToStrin = (this.Sub[i].Energy / EM)
                    .ToString();
                        if (TACombroToString.Length >= 5)
                        {
                            TACombroToString = TACombroToString.Substring(0, 5);
                        }
                        if (UmbPicoToStrin.Length >= 5)
                        {
                            UmbPicoToStrin = UmbPicoToStrin.Substring(0, 5);
                        }





                        string TexToken = string.Empty;
                        if (Properties.Settings.Default.Idioma_actual == "es")
                        {
                            TexToken = "Línea: ";
                        }
                        else
                        {
                            TexToken = "Line: ";
                        }

                        Subt[indaux] =
TexToken + i + "   (Silen=" + TACombroToString +
") (EMedp=" + UmbPicoToStrin + ")";






                        indaux = indaux + 1;
                        Subt[indaux] = (""); //línea en blanco entre subt
                        indaux = indaux + 1;
                    }

                }

                System.IO.File.WriteAllLines(Ruta, Subt, Codificacion);



            }//if de control por si la carpeta en la que se quiere dejar el fichero srt no existe					
        }
    }//fin clase SRT

}//fin namespace
