namespace EMIP_5863.Properties
{
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // erneut aus.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings()
        {
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan is null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EMIP_5863.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device not found, or driver is not installed ähnelt.
        /// </summary>
        public static string adapterNotFound
        {
            get
            {
                return ResourceManager.GetString("adapterNotFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Load ähnelt.
        /// </summary>
        public static string buttonLoad
        {
            get
            {
                return ResourceManager.GetString("buttonLoad", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save ähnelt.
        /// </summary>
        public static string buttonSave
        {
            get
            {
                return ResourceManager.GetString("buttonSave", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Save QR-Code... ähnelt.
        /// </summary>
        public static string buttonSaveQRCode
        {
            get
            {
                return ResourceManager.GetString("buttonSaveQRCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Disconnected. Please re-connect to EMIP in order to access the device. ähnelt.
        /// </summary>
        public static string disconnected
        {
            get
            {
                return ResourceManager.GetString("disconnected", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Encryption Key: ähnelt.
        /// </summary>
        public static string encFound
        {
            get
            {
                return ResourceManager.GetString("encFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checksum: ähnelt.
        /// </summary>
        public static string groupBoxEnc
        {
            get
            {
                return ResourceManager.GetString("groupBoxEnc", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File ähnelt.
        /// </summary>
        public static string groupBoxFile
        {
            get
            {
                return ResourceManager.GetString("groupBoxFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Incremental ähnelt.
        /// </summary>
        public static string groupBoxInc
        {
            get
            {
                return ResourceManager.GetString("groupBoxInc", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Language ähnelt.
        /// </summary>
        public static string groupBoxLanguage
        {
            get
            {
                return ResourceManager.GetString("groupBoxLanguage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die QR Code ähnelt.
        /// </summary>
        public static string groupBoxQRCode
        {
            get
            {
                return ResourceManager.GetString("groupBoxQRCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error ähnelt.
        /// </summary>
        public static string incError
        {
            get
            {
                return ResourceManager.GetString("incError", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The value {0} at address {1} is not allowed, range is {2} to {3} ähnelt.
        /// </summary>
        public static string invalidValue
        {
            get
            {
                return ResourceManager.GetString("invalidValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Counts per Index ähnelt.
        /// </summary>
        public static string labelCPI
        {
            get
            {
                return ResourceManager.GetString("labelCPI", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frabication Date ähnelt.
        /// </summary>
        public static string labelDate
        {
            get
            {
                return ResourceManager.GetString("labelDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rotation Direction ähnelt.
        /// </summary>
        public static string labelDir
        {
            get
            {
                return ResourceManager.GetString("labelDir", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electrical Interface ähnelt.
        /// </summary>
        public static string labelElInt
        {
            get
            {
                return ResourceManager.GetString("labelElInt", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Version: ähnelt.
        /// </summary>
        public static string labelFW
        {
            get
            {
                return ResourceManager.GetString("labelFW", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hysteresis ähnelt.
        /// </summary>
        public static string labelHysteresis
        {
            get
            {
                return ResourceManager.GetString("labelHysteresis", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Index Pulse Phase Shift ähnelt.
        /// </summary>
        public static string labelIndexPhShift
        {
            get
            {
                return ResourceManager.GetString("labelIndexPhShift", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Index Pulse Width ähnelt.
        /// </summary>
        public static string labelIndexWidth
        {
            get
            {
                return ResourceManager.GetString("labelIndexWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Index Pulses per Revolution ähnelt.
        /// </summary>
        public static string labelIPR
        {
            get
            {
                return ResourceManager.GetString("labelIPR", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Order ID ähnelt.
        /// </summary>
        public static string labelOrderID
        {
            get
            {
                return ResourceManager.GetString("labelOrderID", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pulses per Revolution ähnelt.
        /// </summary>
        public static string labelPPR
        {
            get
            {
                return ResourceManager.GetString("labelPPR", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User Data ähnelt.
        /// </summary>
        public static string labelUserData
        {
            get
            {
                return ResourceManager.GetString("labelUserData", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die The output has been disabled due to a device error. Please check the Device Error above. After you corrent the problem, the output needs to be activated manually using Settings - Activate Output. ähnelt.
        /// </summary>
        public static string outputDisabled
        {
            get
            {
                return ResourceManager.GetString("outputDisabled", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programming... ähnelt.
        /// </summary>
        public static string prgSW
        {
            get
            {
                return ResourceManager.GetString("prgSW", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Read Settings operation failed, see log for details. ähnelt.
        /// </summary>
        public static string readError
        {
            get
            {
                return ResourceManager.GetString("readError", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Read factory data completed. ähnelt.
        /// </summary>
        public static string readFactoryCompleted
        {
            get
            {
                return ResourceManager.GetString("readFactoryCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reading of factory data failed, see log for details. ähnelt.
        /// </summary>
        public static string readFactoryError
        {
            get
            {
                return ResourceManager.GetString("readFactoryError", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reading factory data... ähnelt.
        /// </summary>
        public static string readFactoryInProgress
        {
            get
            {
                return ResourceManager.GetString("readFactoryInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die This Device has not been calibrated during manufacturing. The Galileo software will adjust the measuring values within the production tolerances. ähnelt.
        /// </summary>
        public static string readFactoryNotCalibrated
        {
            get
            {
                return ResourceManager.GetString("readFactoryNotCalibrated", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reading settings... ähnelt.
        /// </summary>
        public static string readInProgress
        {
            get
            {
                return ResourceManager.GetString("readInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Settings not valid. Please either load settings from file or read factory settings. ähnelt.
        /// </summary>
        public static string settingsNotValid
        {
            get
            {
                return ResourceManager.GetString("settingsNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Operation timed out. ähnelt.
        /// </summary>
        public static string timeout
        {
            get
            {
                return ResourceManager.GetString("timeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error reading user configuration data. ähnelt.
        /// </summary>
        public static string UserConfig_Read
        {
            get
            {
                return ResourceManager.GetString("UserConfig_Read", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error writing user configuration data. ähnelt.
        /// </summary>
        public static string UserConfig_WriteStore
        {
            get
            {
                return ResourceManager.GetString("UserConfig_WriteStore", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User Configuration read from devcie completed. ähnelt.
        /// </summary>
        public static string userReadCompleted
        {
            get
            {
                return ResourceManager.GetString("userReadCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Read operation timed out. ähnelt.
        /// </summary>
        public static string userReadTimeout
        {
            get
            {
                return ResourceManager.GetString("userReadTimeout", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Write verification failed. ähnelt.
        /// </summary>
        public static string userVerifyFailed
        {
            get
            {
                return ResourceManager.GetString("userVerifyFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Write operation failed, please see log for details. ähnelt.
        /// </summary>
        public static string userWriteFailed
        {
            get
            {
                return ResourceManager.GetString("userWriteFailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Writing current configuration to device... ähnelt.
        /// </summary>
        public static string userWriteInProgress
        {
            get
            {
                return ResourceManager.GetString("userWriteInProgress", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User configuration write completed and verified. ähnelt.
        /// </summary>
        public static string userWriteVerifyCompleted
        {
            get
            {
                return ResourceManager.GetString("userWriteVerifyCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Write Settings operation failed, see log for details. ähnelt.
        /// </summary>
        public static string writeError
        {
            get
            {
                return ResourceManager.GetString("writeError", resourceCulture);
            }
        }
    }
}
