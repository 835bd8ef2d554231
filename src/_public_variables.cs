/*
 * Mutable static settings shared across the program: product display names, short codes, web root
 * folders and their app subfolders on the local Apache server, default server and database
 * connection values, and the install folder. getServersParams overwrites the host, database and
 * install folder values from server.txt at run time, so later readers may see values other than
 * these initializers.
 */
namespace BridaTia
{
    internal class _public_variables
    {

        public static string DESKTOP_COMPILATION_VERSION = "3.6.0.2";

        /// <summary>
        /// Written into the sync settings file by getDesktopServerSynch when that file is missing.
        /// </summary>
        public static string DESKTOP_SSYNCH_SERVER = "https://sync-server.example";
        public static string SERP_NAME = "Sílica ERP";
        public static string SGEST_NAME = "Sílica GEST";
        public static string SRH_NAME = "Sílica RH";
        public static string SSETT_NAME = "Definições do Sílica";
        public static string SWORK_NAME = "Sílica Work";
        public static string STOKEN_NAME = "Sílica Token";

        public static string SGEST = "SGEST";
        public static string SSETT = "SSETT";
        public static string SERP = "SERP";
        public static string SRH = "SRH";
        public static string SWORK = "SWORK";
        public static string STOKEN = "STOKEN";

        public static string ROOT_SGEST = "sgest_desk/";
        public static string ROOT_SSETT = "ssetting_desk/";
        public static string ROOT_SERP = "serp_desk/";
        public static string ROOT_SRH = "srh_desk/";
        public static string ROOT_SWORK = "swork_desk/";
        public static string ROOT_STOKEN = "stoken_desk/";

        /// <summary>
        /// Built once from the ROOT_ values declared above during type initialization; changing a
        /// ROOT_ value later does not update these.
        /// </summary>
        public static string APP_SGEST = ROOT_SGEST + "app/";
        public static string APP_SSETT = ROOT_SSETT + "app/";
        public static string APP_SERP = ROOT_SERP + "app/";
        public static string APP_SRH = ROOT_SRH + "app/";
        public static string APP_SWORK = ROOT_SWORK + "app/";
        public static string APP_STOKEN = ROOT_STOKEN + "app/";

        public static string APACHE_PORT = "25319";
        public static string MAIN_SERVER = "localhost";
        public static string MYSQL_DATA_BASE = "local_silicadb_desk";
        public static string MYSQL_USER = "root";
        public static string MYSQL_USER_PW = "";

        /// <summary>
        /// Evaluated once when the class is first initialized; attaching a debugger later does not
        /// change it.
        /// </summary>
        public static bool DEVELOPMENT_STATUS = System.Diagnostics.Debugger.IsAttached;

        public static string RSA_CRYPT_GENERAL_CLASS = "YOUR_RSA_CRYPT_GENERAL_CLASS_BASE64";
        public static string RSA_HASH_SIGN_CLASS = "YOUR_RSA_HASH_SIGN_CLASS_BASE64";

        /// <summary>
        /// Replaced by the decoded applicationpath from server.txt; callers join it with both "/"
        /// and "\\", which Windows paths accept.
        /// </summary>
        public static string APPLICATION_SERVER_DIR = "c:/desktopserversilica";
        public static string APPLICATION_NEED_DB_REVIEW_FILE_NAME = ROOT_SSETT + "/_APPLICATION_NEED_DB_REVIEW.txt";

        public static bool FLOAT_PANEL_STATUS = false;

        public static int CURRENT_DOWNLOAD_PROGRESS = 0;

        public static string PHP_ENCRYPT_KEY = "YOUR_PHP_ENCRYPT_KEY";
        public static string PHP_ENCRYPT_KEY_SSYNCH = "YOUR_PHP_ENCRYPT_KEY_SSYNCH";
    }
}
