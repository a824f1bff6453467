//------------------------------------------------------------------------------
// Strongly typed resource class, in the shape of the one Visual Studio generates.
//------------------------------------------------------------------------------

namespace PelvaFen.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelvaFen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap up {
            get {
                object obj = ResourceManager.GetObject("up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap img_Chart {
            get {
                object obj = ResourceManager.GetObject("img_Chart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap img_EXCEL {
            get {
                object obj = ResourceManager.GetObject("img_EXCEL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap img_RPT {
            get {
                object obj = ResourceManager.GetObject("img_RPT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap miveto_logo {
            get {
                object obj = ResourceManager.GetObject("miveto_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string Exmons2008String {
            get {
                return ResourceManager.GetString("Exmons2008String", resourceCulture);
            }
        }

        internal static string StringAleadyRunning {
            get {
                return ResourceManager.GetString("StringAleadyRunning", resourceCulture);
            }
        }

        internal static string StringTitlePlus {
            get {
                return ResourceManager.GetString("StringTitlePlus", resourceCulture);
            }
        }

        internal static string StringTitleDefault {
            get {
                return ResourceManager.GetString("StringTitleDefault", resourceCulture);
            }
        }

        internal static string StringCheckingBankStatus {
            get {
                return ResourceManager.GetString("StringCheckingBankStatus", resourceCulture);
            }
        }

        internal static string StringLoading {
            get {
                return ResourceManager.GetString("StringLoading", resourceCulture);
            }
        }

        internal static string StringMdbConverting {
            get {
                return ResourceManager.GetString("StringMdbConverting", resourceCulture);
            }
        }

        internal static string exceptiongStringOfCannotOpenDb {
            get {
                return ResourceManager.GetString("exceptiongStringOfCannotOpenDb", resourceCulture);
            }
        }

        internal static string reasonStringOfCannotSupportDB {
            get {
                return ResourceManager.GetString("reasonStringOfCannotSupportDB", resourceCulture);
            }
        }

        internal static string reasonStringOfInvalidDataBaseType {
            get {
                return ResourceManager.GetString("reasonStringOfInvalidDataBaseType", resourceCulture);
            }
        }

        internal static string StringCompleted {
            get {
                return ResourceManager.GetString("StringCompleted", resourceCulture);
            }
        }

        internal static string StringImport {
            get {
                return ResourceManager.GetString("StringImport", resourceCulture);
            }
        }

        internal static string StringImportDBQuestion {
            get {
                return ResourceManager.GetString("StringImportDBQuestion", resourceCulture);
            }
        }

        internal static string StringSaveDBQuestion {
            get {
                return ResourceManager.GetString("StringSaveDBQuestion", resourceCulture);
            }
        }

        internal static string StringSave {
            get {
                return ResourceManager.GetString("StringSave", resourceCulture);
            }
        }

        internal static string StringBackupDb {
            get {
                return ResourceManager.GetString("StringBackupDb", resourceCulture);
            }
        }

        internal static string StringSaveComplete {
            get {
                return ResourceManager.GetString("StringSaveComplete", resourceCulture);
            }
        }

        internal static string StringImportCompleted {
            get {
                return ResourceManager.GetString("StringImportCompleted", resourceCulture);
            }
        }

        internal static string StringExportDB {
            get {
                return ResourceManager.GetString("StringExportDB", resourceCulture);
            }
        }

        internal static string StringExportDBCompleted {
            get {
                return ResourceManager.GetString("StringExportDBCompleted", resourceCulture);
            }
        }

        internal static string StringCannotOpenFile {
            get {
                return ResourceManager.GetString("StringCannotOpenFile", resourceCulture);
            }
        }

        internal static string StringEldelioUrl {
            get {
                return ResourceManager.GetString("StringEldelioUrl", resourceCulture);
            }
        }

        internal static string StringTitleResistance {
            get {
                return ResourceManager.GetString("StringTitleResistance", resourceCulture);
            }
        }

        internal static string StringSignResistance {
            get {
                return ResourceManager.GetString("StringSignResistance", resourceCulture);
            }
        }

        internal static string StringTitleOhms {
            get {
                return ResourceManager.GetString("StringTitleOhms", resourceCulture);
            }
        }

        internal static string StringSignOhms {
            get {
                return ResourceManager.GetString("StringSignOhms", resourceCulture);
            }
        }

        internal static string StringTitleVoltage {
            get {
                return ResourceManager.GetString("StringTitleVoltage", resourceCulture);
            }
        }

        internal static string StringSignVoltage {
            get {
                return ResourceManager.GetString("StringSignVoltage", resourceCulture);
            }
        }

        internal static string StringTitleTemperature {
            get {
                return ResourceManager.GetString("StringTitleTemperature", resourceCulture);
            }
        }

        internal static string StringSignTempC {
            get {
                return ResourceManager.GetString("StringSignTempC", resourceCulture);
            }
        }

        internal static string StringSignTempF {
            get {
                return ResourceManager.GetString("StringSignTempF", resourceCulture);
            }
        }

        internal static string StringTitleConnectionResistance {
            get {
                return ResourceManager.GetString("StringTitleConnectionResistance", resourceCulture);
            }
        }

        internal static string StringSignConnectionResistance {
            get {
                return ResourceManager.GetString("StringSignConnectionResistance", resourceCulture);
            }
        }

        internal static string StringTitleConnectionOhms {
            get {
                return ResourceManager.GetString("StringTitleConnectionOhms", resourceCulture);
            }
        }

        internal static string StrListOfLatest1 {
            get {
                return ResourceManager.GetString("StrListOfLatest1", resourceCulture);
            }
        }

        internal static string StrListOfLatest2 {
            get {
                return ResourceManager.GetString("StrListOfLatest2", resourceCulture);
            }
        }

        internal static string StrListOfLatest3 {
            get {
                return ResourceManager.GetString("StrListOfLatest3", resourceCulture);
            }
        }

        internal static string StrListOfLatest4 {
            get {
                return ResourceManager.GetString("StrListOfLatest4", resourceCulture);
            }
        }

        internal static string StrListOfLatest5 {
            get {
                return ResourceManager.GetString("StrListOfLatest5", resourceCulture);
            }
        }

        internal static string StrListOfLatestEvent {
            get {
                return ResourceManager.GetString("StrListOfLatestEvent", resourceCulture);
            }
        }
    }
}
