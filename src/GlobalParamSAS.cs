/*
 * Holds the tuning values, the per-run input arrays and a debug log used by the SAS processing,
 * and saves or loads the settings as XML. Defaults fills every scalar field except the DEBUG
 * string, Inserta_TXTs attaches the four input arrays, and Add_to_DEBUG appends lines to the log.
 * GuardaParams replaces the arrays with one-element arrays and blanks the log on the very object
 * it is given before writing, so that object's input data is gone after a save. CargaParams builds
 * a new instance from such a file.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace SAS
{
    [Serializable()]
    public class GlobalParamSAS
    {
        public bool SegCadAudio;
        public bool Audio51;
        /// <summary>
        /// LinSRT.MediaEnergia reads Energias at index floor(t*100) and MediaNoisi reads Silences
        /// at floor((t-0.015)*200), where t is a time in seconds.
        /// </summary>
        public float[] Energias;
        public float[] Silences;
        public float[] Epoch;
        public float[] pperiod;
        // Agrupadas en EPOCH 10
        public bool Fallo_Procesado_Epoch;
        public bool procesar;
        public float DEMM;
        public float DM;
        public float SilenLimit;
        public float ETHpMax;
        public float ETHpMin;
        public float EHTpgoEpoch;
        public float TminGoEpoch;
        public float TminGoSinlenPorFalloEpoch;
        public float DEMM_Epoch;
        public float DM_Epoch;
        public float SilenlimitEpoch;
        // Agrupadas en SILEN ASUMIBLE 11
        public float TminGoSilen;
        public float DEMM_SilenT;
        public float DM_SilenT;
        public float SilenLimitS;
        public float Media_Silenlimit;
        public float ETHsMax;
        public float ETHsMin;
        public float DistMinLinSilen;
        public float TlinLarga;
        public float Tsegment;
        public float TlinCorta;
        public float Expansion;
        // Agrupadas en END PROTECT 12
        public float SepTenDiv;
        public float UmbralDurTodoRuido;
        // Default InOut
        public float DistMinEntreLin;
        public float UmbralSilen;
        public float TSeparacion;
        public bool Extremo_PtoMedio;
        public int Nivel_de_Prioridad; // Nivel de Prioridad
        // General Info
        public string DEBUG;
        public bool Debug_Activado;

        /// <summary>
        /// Leaves every field at its type default (false, 0 or null); Defaults must be called to
        /// get the tuned values. XmlSerializer needs this public parameterless constructor to
        /// rebuild objects in CargaParams.
        /// </summary>
        public GlobalParamSAS()
        {
        }

        #region Metodos

        /// <summary>
        /// Stores the caller's array references without copying, so later changes to those arrays
        /// show up here.
        /// </summary>
        public void Inserta_TXTs(float[] V_ENERGIAS, float[] V_PPERIOD, float[] V_SILENCES, float[] V_EPOCH)
        {
            this.Energias = V_ENERGIAS;
            this.pperiod = V_PPERIOD;
            this.Silences = V_SILENCES;
            this.Epoch = V_EPOCH;
        }

        /// <summary>
        /// A null DEBUG acts as an empty string in the concatenation, so the first message needs no
        /// setup; each message ends with a newline. Debug_Activado is not checked here.
        /// </summary>
        public void Add_to_DEBUG(String Msg)
        {
            Msg = Msg + "\n";
            this.DEBUG = DEBUG + Msg;
        }

        public void Defaults()
        {
            this.SegCadAudio = false;
            this.Audio51 = false;
            this.Fallo_Procesado_Epoch = false;
            this.procesar = true;
            this.DEMM = 0.45f;
            this.DM = 0.15f;
            this.SilenLimit = 2;
            this.ETHpMax = 100;
            this.ETHpMin = 0.0F;
            this.EHTpgoEpoch = 100f;
            this.TminGoEpoch = 12f;
            this.TminGoSinlenPorFalloEpoch = 17;
            this.DEMM_Epoch = 0.381f;
            this.DM_Epoch = 0.401f;
            this.SilenlimitEpoch = 0.95f;
            this.TminGoSilen = 13f;
            this.DEMM_SilenT = 0.4f;
            this.DM_SilenT = 0.3f;
            this.SilenLimitS = 0.85f;
            this.Media_Silenlimit = 0.9f;
            this.ETHsMax = 100;
            this.ETHsMin = 0;
            this.DistMinLinSilen = 0.5f;
            this.TlinLarga = 6f;
            this.Tsegment = 2.5f;
            this.TlinCorta = 1;
            this.Expansion = 0.35f;
            this.SepTenDiv = 0.001f;
            this.UmbralDurTodoRuido = 13f;
            this.DistMinEntreLin = 0.3f;
            this.UmbralSilen = 2;
            this.TSeparacion = 0.2f;
            this.Extremo_PtoMedio = true;
            this.Debug_Activado = false;
            this.Nivel_de_Prioridad = 2;
        }

        #endregion

        #region Funciones Estaticas

        /// <summary>
        /// XmlSerializer writes every public field, so the arrays are cut to one element and DEBUG
        /// emptied first to keep the file to the settings. These assignments change the caller's
        /// object, not a copy. StreamWriter creates the file or overwrites an existing one.
        /// </summary>
        public static void GuardaParams(GlobalParamSAS Params, string Path_SavedParams)
        {

            Params.Energias = new float[1];
            Params.pperiod = new float[1];
            Params.Silences = new float[1];
            Params.Epoch = new float[1];
            Params.DEBUG = "";

            XmlSerializer x = new XmlSerializer(typeof(GlobalParamSAS));

            using (StreamWriter writer = new StreamWriter(Path_SavedParams))
            {
                x.Serialize(writer, Params);
                writer.Close();
            }
        }

        /// <summary>
        /// FileMode.Open throws if the file does not exist. DTDs are prohibited and no resolver is
        /// set, so a file that declares a DTD fails to load. Fields missing from the file keep the
        /// constructor's defaults, not those from Defaults.
        /// </summary>
        public static GlobalParamSAS CargaParams(string Path_SavedParams)
        {
            using (FileStream fs = new FileStream(Path_SavedParams, FileMode.Open))
            {
                using (XmlTextReader reader = new XmlTextReader(fs))
                {
                    reader.DtdProcessing = DtdProcessing.Prohibit;
                    reader.XmlResolver = null;
                    // Moves the reader onto the first node before Deserialize takes over.
                    reader.Read();
                    XmlSerializer x = new XmlSerializer(typeof(GlobalParamSAS));
                    GlobalParamSAS Loaded_Params = (GlobalParamSAS)x.Deserialize(reader);
                    fs.Close();
                    reader.Close();
                    return Loaded_Params;
                }
            }
        }

        #endregion
    }
}
