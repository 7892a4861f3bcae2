using CoreLib.CentraleLIB;
using CoreLib.Connections;
using CoreLib.Connections.ProtocolloA4;
using QSoft.QDB3;
using System;
using System.Windows.Forms;

namespace NorleNor {
    public class NorlenorClass : CentraleLIB.ICentraleLIB {
        private Form activeForm;

        static string _TL(string s) { return mainP.GestoreLingua.GetStaticTranslation(s); }

        public static MainParameters mainP;

        public static NorleNorProtocol hpp = null;

        static bool errAuth;

        static byte numeroSatellite;

        public static bool IsAnAuthErr() {
            return errAuth;
        }

        static int curr_codice_accesso;

        static int curr_codice_programmazione;

        public static byte NumeroSatelliteCorrente {
            get {
                return numeroSatellite;
            }
            set {
                numeroSatellite = value;
            }
        }

        public static void SetCodiciAccesso(int codiceAccesso, int codiceProg) {
            curr_codice_accesso = codiceAccesso;
            curr_codice_programmazione = codiceProg;
        }

        public static int GetCodiceAccesso() {
            return curr_codice_accesso;
        }
        public static int GetCodiceProgrammazine() {
            return curr_codice_programmazione;
        }

        public static bool EnsureConnection(byte numS) {
#if DEBUG
            Console.WriteLine("Richiesto metodo EnsureConnection...");
#endif
            if (hpp == null || hpp.GetPa4.isConnected() == false || hpp.NumeroSensore != numS) {
#if DEBUG
                Console.WriteLine("Verifico stato connessione");
#endif
                // Se il sottostrato non è connesso, mi disconnetto per sicurezza
                if (hpp != null && hpp.GetPa4.isConnected() == false) {
#if DEBUG
                    Console.WriteLine("Oggetto non è null, ma il sottostrato non è connesso, mi disconnetto per sicurezza...");
#endif
                    hpp.GetPa4.EndConnection();
                    System.Threading.Thread.Sleep(2000);
                } // ok, in questo caso devo solo creare un nuovo oggetto A4 con la connessione attiva.
                else if (hpp != null && hpp.GetPa4.isConnected() && hpp.NumeroSensore != numS) {
#if DEBUG
                    Console.WriteLine("oggetto non è null e sottostrato connesso ma sensore diverso, cambio solo protocolla A4 (non mi disconnetto)");
#endif
                    hpp = new NorleNorProtocol(new ProtocolloA4(hpp.GetPa4.GetConnection()), numS);
                    return true;
                }

#if DEBUG
                Console.WriteLine("Chiedo per tipo connessione...");
#endif
                CoreLib.Forms.FrmChooseConnection frm = new CoreLib.Forms.FrmChooseConnection(mainP);
                mainP.GestoreSkin.ApplyToForm(frm);
                frm.ShowDialog();
                if (frm.premuto_ok == false) {
                    return false;
                }
                else if (frm.Connection != null) {
                    IConnectable conn = frm.Connection;
                    ProtocolloA4 pa4 = new ProtocolloA4(conn);
                    hpp = new NorleNorProtocol(pa4, numS);
                    bool ret;
                    if (conn is ModemConnection) {
                        CoreLib.Forms.FormWaitConnect frmw = new CoreLib.Forms.FormWaitConnect(mainP, (ModemConnection)conn);
                        frmw.ShowDialog();
                        if (frmw.operazione_ok) ret = true;
                        else { ForceDisconnect(); ret = false; }
                    }
                    else ret = conn.Connect();
                    if (conn is CloudConnection) {
                        int retMain = hpp.GetPa4.DoHandshakeCloud();
                        if (retMain < 0) {
                            string msg = _TL(pa4.getErrorConnectionString(retMain));
                            System.Windows.Forms.MessageBox.Show(_TL("Impossibile stabilire una connessione con la centrale.") + msg,
                            _TL("Attenzione"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ForceDisconnect();
                            ret = false;
                        }
                    }
#if DEBUG
                    Console.WriteLine("Premuto ok... ritorno stato: " + ret.ToString());
#endif
                    if (ret == true) {
                        ret = EffettuaAutenticazione();
                        errAuth = !ret;
                    }
                    return ret;
                }
                return false;
            }
            else if (hpp != null && hpp.GetPa4.isConnected() && hpp.NumeroSensore == numS) {  // Condizione già pronta
#if DEBUG
                Console.WriteLine("Connessione già ok. Ritorno true");
#endif
                return true;
            }
            return false;
        }

        public static bool EffettuaAutenticazione() {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            int ret_auth = hpp.EffettuaAutenticazione(curr_codice_accesso, curr_codice_programmazione);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            if (ret_auth == 1) {
                using (QDB qdb = new QDB()) {
                    QParam param = new QParam();
                    param.Add("codiceCliente", mainP.CodiceCliente);
                    param.Add("codice_accesso", curr_codice_accesso);
                    param.Add("codice_programmazione", curr_codice_programmazione);
                    if (!qdb.Insert("norlenor_auth", param)) qdb.Update("norlenor_auth", param, "where codiceCliente=@codiceCliente");
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show(_TL("Autenticazione fallita"),
                _TL("Attenzione"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return ret_auth == 1;
        }

        public static bool ForceDisconnect() {
            if (hpp != null && hpp.GetPa4.isConnected()) {
                hpp.GetPa4.SendCmdBYE();
                System.Threading.Thread.Sleep(250);
                bool ret = hpp.GetPa4.EndConnection();
                System.Threading.Thread.Sleep(2000); // dai anche un secondo prima di richiederne una nuova....senno fa casino
                return ret;
            }
            return false;
        }

        public NorlenorClass() {
        }

        #region ICentraleLIB Members

        public void Init(CoreLib.CentraleLIB.MainParameters mainParameters) {
            mainP = mainParameters;
            mainP.CurrentPID = "";
            activeForm = new Windows.ActiveForm();
            mainP.GestoreLog.WriteLine("Avviato metodo Init della libreria NORLENOR");

            QSoft.QDB3.QDB qdb = new QSoft.QDB3.QDB();
            string q = "select * from norlenor_log_segnale limit 1";
            if (!qdb.SetQuery(q)) {
                q = "CREATE TABLE [norlenor_log_segnale] ( ";
                q += "[codicecliente] VARCHAR(6)  NULL,";
                q += "[ts_inizio_registrazione] VARCHAR(14)  NULL,";
                q += "[ts_pacchetto] VARCHAR(20)  NULL,";
                q += "[seq] INTEGER  NULL,";
                q += "[serie1] INTEGER  NULL,";
                q += "[serie2] INTEGER  NULL,";
                q += "[serie3] INTEGER  NULL,";
                q += "[serie4] INTEGER  NULL,";
                q += "[serie5] INTEGER  NULL,";
                q += "[serie6] INTEGER  NULL,";
                q += "PRIMARY KEY ([codicecliente],[ts_inizio_registrazione],[ts_pacchetto])";
                q += ");";
                qdb.ExecuteQuery(q);
            }
            q = "select * from norlenor_log_parametri_segnale limit 1";
            if (!qdb.SetQuery(q)) {
                q = "CREATE TABLE [norlenor_log_parametri_segnale] ( ";
                q += "[codicecliente] VARCHAR(6)  NULL,";
                q += "[ts_inizio_registrazione] VARCHAR(14)  NULL,";
                q += "[tipo_parametro] VARCHAR(64)  NULL,";
                q += "[valore_parametro] VARCHAR(64)  NULL,";
                q += "PRIMARY KEY ([codicecliente],[ts_inizio_registrazione],[tipo_parametro])";
                q += ");";
                qdb.ExecuteQuery(q);
            }
            q = "select * from norlenor_log_descrizioni limit 1";
            if (!qdb.SetQuery(q)) {
                q = "CREATE TABLE [norlenor_log_descrizioni] ( ";
                q += "[codicecliente] VARCHAR(6)  NULL,";
                q += "[ts_inizio_registrazione] VARCHAR(14)  NULL,";
                q += "[descrizione] VARCHAR(255)  NULL,";
                q += "PRIMARY KEY ([codicecliente],[ts_inizio_registrazione])";
                q += ");";
                qdb.ExecuteQuery(q);
            }
            q = "select * from norlenor_mappe_img limit 1";
            if (!qdb.SetQuery(q)) {
                q = " CREATE TABLE [norlenor_mappe_img] ( ";
                q += "[codiceCliente] INTEGER  NOT NULL PRIMARY KEY, ";
                q += "[img_data] TEXT  NULL, ";
                q += "[note] TEXT  NULL ";
                q += "); ";
                qdb.ExecuteQuery(q);
            }
            q = "select * from norlenor_auth limit 1";
            if (!qdb.SetQuery(q)) {
                q = " CREATE TABLE [norlenor_auth] ( ";
                q += "[codiceCliente] INTEGER  NOT NULL PRIMARY KEY, ";
                q += "[codice_accesso] TEXT  NULL, ";
                q += "[codice_programmazione] TEXT  NULL ";
                q += "); ";
                qdb.ExecuteQuery(q);
            }
            qdb.Close();


            mainP.LblTitleBar.Text = _TL("HPWIN -  Codice cliente: ") + mainP.CodiceCliente.ToString("000000");
        }

        public bool Close() {
            ForceDisconnect();
            return true;
        }

        public CoreLib.EEProm.EEProm Eeprom {
            get {
                throw new Exception("The method or operation is not implemented.");
            }
            set {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public Form GetActiveForm() {
            return activeForm;
        }

        public Form GetActiveForm_XUser() {
            return null;
        }

        #endregion
    }
}
