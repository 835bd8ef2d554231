/*
 * Static helpers for the desktop shell: Base64 and Rijndael text encryption, reading and seeding
 * small settings files under the common application data folder, building JavaScript URL
 * declarations that point at the local Apache server, and starting or stopping the bundled Apache,
 * MySQL and node server processes. getServersParams loads server.txt into _public_variables, and
 * setUrlDbAuthParams, declareCoxUrlVariable, settingStartStopServer, getDesktopServerSynch and
 * startNodeServer read the values it sets (MAIN_SERVER, database credentials,
 * APPLICATION_SERVER_DIR). setEncrypter must run before encryptText or decryptText, because they
 * share the static enc, encryptor and decryptor fields. Many failures are caught and appended
 * through saveLogError to a daily log file instead of being thrown.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BridaTia
{
    class _public_functions
    {
        /// <summary>
        /// Shared crypto state that only setEncrypter assigns; until it runs, these are null and
        /// encryptText or decryptText on non-empty input throws NullReferenceException.
        /// </summary>
        private static UTF8Encoding enc = null;
        private static ICryptoTransform encryptor = null;
        private static ICryptoTransform decryptor = null;

        /// <summary>
        /// On malformed Base64 the error is logged and the input comes back unchanged, so a failed
        /// decode looks like a value that was never encoded; a null input is also caught and
        /// returns null.
        /// </summary>
        public static string base64Decode(string base64)
        {
            try
            {
                //decode from base64
                var base64EncodedBytes = System.Convert.FromBase64String(base64);
                return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
            }
            catch (Exception ex)
            {
                _public_functions.saveLogError(ex);
                return base64;
            }
        }

        /// <summary>
        /// Inverse of base64Decode through UTF-8 bytes, e.g. "ab" (0x61 0x62) gives "YWI="; a null
        /// input throws, since nothing here catches it.
        /// </summary>
        public static string base64Encode(string input)
        {
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(input));
        }

        /// <summary>
        /// Copies the four current server and database values into a _dbAuth, serializes it to JSON
        /// and Base64 encodes it as a query fragment; applicationpath and apachePort keep their
        /// defaults because they are not assigned here.
        /// </summary>
        private static string setUrlDbAuthParams()
        {
            // encode DB AUTH PARAMS
            _public_functions._dbAuth dbAuth = new _dbAuth();
            dbAuth.server = _public_variables.MAIN_SERVER;
            dbAuth.db = _public_variables.MYSQL_DATA_BASE;
            dbAuth.dbuser = _public_variables.MYSQL_USER;
            dbAuth.dbuserpw = _public_variables.MYSQL_USER_PW;

            string strJsonParam = JsonConvert.SerializeObject(dbAuth);

            return "&dbauth=" + _public_functions.base64Encode(strJsonParam);
        }

        /// <summary>
        /// JSON shape shared by server.txt and the dbauth parameter; the property names are the
        /// keys getServersParams reads back with SelectToken. The applicationpath default is
        /// already Base64 encoded, which is why getServersParams decodes that field a second time.
        /// </summary>
        public class _dbAuth
        {
            public string server { get; set; } = "localhost";
            public string db { get; set; } = "local_silicadb_desk";
            public string dbuser { get; set; } = "root";
            public string dbuserpw { get; set; } = "";
            public string applicationpath { get; set; } = _public_functions.base64Encode("c:/desktopserversilica");
            public string apachePort { get; set; } = "";
        }

        public static string declareCoxUrlVariable(string varName,string root, string cox, bool withParams = true)
        {
            string url = "http://" + _public_variables.MAIN_SERVER + ":" + _public_variables.APACHE_PORT + "/";
            string urlRoot = url + root;

            // add server params
            string paramsFrom = "&sds=1" + @"&sdcompvers=" + _public_variables.DESKTOP_COMPILATION_VERSION + "&" + _public_functions.setUrlDbAuthParams();
            if (!withParams)
                paramsFrom = "";

            // The URL is placed between single quotes without escaping, so none of its parts may
            // contain a single quote.
            return "var " + varName + " = '"+ urlRoot + cox + paramsFrom + "';";
        }

        /// <summary>
        /// Returns "&amp;attr=" plus column 2 of the first row whose column 0 equals idx as text,
        /// or an empty string for an empty list or no match; e.g. row {"3","x","v"}, idx 3, attr
        /// "id" gives "&amp;id=v". A matched row needs at least three elements.
        /// </summary>
        public string getPhpContent(string attr, List<string[]> contentList, int idx)
        {
            if (contentList.Count <= 0)
                return string.Empty;

            for (int i = 0; (i <= (contentList.Count - 1)); i++)
            {
                if (contentList[i][0] == idx.ToString())
                {
                    return "&" + attr + "=" + contentList[i][2];
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the parent folder of Application.CommonAppDataPath, creating it if needed; the
        /// version segment is dropped. On any failure it logs and returns "", so callers then build
        /// paths relative to the working directory.
        /// </summary>
        public static string directoryLocal()
        {
            try
            {
                string directory = Application.CommonAppDataPath;
                // LastIndexOf + 1 keeps the trailing separator, letting callers append a file name
                // directly, as getServersParams does with "server.txt".
                string getDirPath = directory.Substring(0, directory.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                if (!Directory.Exists(getDirPath))
                    Directory.CreateDirectory(getDirPath);

                return getDirPath;
            }
            catch (Exception ex)
            {
                _public_functions.saveLogError(ex);
            }

            return "";
        }

        /// <summary>
        /// Writes every entry of the zip into extractFolder, overwriting existing files without
        /// asking; status text goes to the console, and errors reach the caller.
        /// </summary>
        public static void extractFile(string FilePath, string extractFolder)
        {
            using (ZipFile zip = ZipFile.Read(FilePath))
            {
                zip.StatusMessageTextWriter = System.Console.Out;
                zip.ExtractAll(extractFolder, ExtractExistingFileAction.OverwriteSilently);
            }
        }

        /// <summary>
        /// Builds the shared CBC transforms; the 32-byte key selects a 256-bit key, and the 16-byte
        /// IV matches Rijndael's default 128-bit block size. The same key and IV serve every later
        /// call.
        /// </summary>
        public static void setEncrypter()
        {
            // placeholder key material
            byte[] Key = new byte[32];
            byte[] Vi = new byte[16];

            RijndaelManaged myRijndael = new RijndaelManaged();
            myRijndael.Mode = CipherMode.CBC;

            // Encoding
            enc = new System.Text.UTF8Encoding();
            encryptor = myRijndael.CreateEncryptor(Key, Vi);
            decryptor = myRijndael.CreateDecryptor(Key, Vi);
        }

        /// <summary>
        /// Encrypts the UTF-8 bytes and returns Base64; FlushFinalBlock writes the padded last
        /// block, without which the output would be short. With the default PKCS7 padding a 5-byte
        /// text becomes 16 bytes, i.e. 24 Base64 characters. Null or empty input returns an empty
        /// string.
        /// </summary>
        public static string encryptText(string text)
        {
            if (!(string.IsNullOrEmpty(text)))
            {
                // Encrypt
                byte[] raw = enc.GetBytes(text);
                MemoryStream memoryStream = new MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream;
                cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

                cryptoStream.Write(raw, 0, raw.Length);
                cryptoStream.FlushFinalBlock();

                string cryptedText = System.Convert.ToBase64String(memoryStream.ToArray());

                //// Terminate
                memoryStream.Close();
                cryptoStream.Close();
                return cryptedText;
            }
            else
            {
                return string.Empty;
            }


        }

        /// <summary>
        /// Reverses encryptText: Base64 decode, decrypt through the shared decryptor, then UTF-8
        /// decode only the bytes read. The buffer is sized from the ciphertext because padding
        /// removal can only shrink it. Invalid Base64 throws FormatException to the caller.
        /// </summary>
        public static string decryptText(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
                return string.Empty;

            // Decrypt
            System.Security.Cryptography.CryptoStream cryptoStream;
            byte[] encryptedBytes = System.Convert.FromBase64String(encryptedText);

            MemoryStream memoryStream = new MemoryStream(encryptedBytes);
            cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            byte[] decrypted = new byte[encryptedBytes.Length + 1];
            int decryptedLength = cryptoStream.Read(decrypted, 0, decrypted.Length);

            // Terminate
            memoryStream.Close();
            cryptoStream.Close();

            return enc.GetString(decrypted, 0, decryptedLength);
        }

        /// <summary>
        /// Loads server and database settings from server.txt into _public_variables. When the file
        /// is missing it writes Base64 JSON of the _dbAuth defaults and loops, so the next pass
        /// reads those defaults back. The loop ends after the first attempt on an existing file,
        /// whether or not parsing succeeds.
        /// </summary>
        public static void getServersParams()
        {
            _public_functions._dbAuth dbAuth = new _dbAuth();
            while (true)
            {
                string getDirPath = directoryLocal();
                
                if (!Directory.Exists(getDirPath))
                {
                    Directory.CreateDirectory(getDirPath);
                }

                string getComplete = getDirPath + "server.txt";
                string settingsText = "";
                if (File.Exists(getComplete))
                {
                    StreamReader objReader = new StreamReader(getComplete);
                    try
                    {
                        // Only the first line is read; an empty file gives a null line, and the
                        // resulting exception ends in the catch.
                        settingsText = objReader.ReadLine().Trim();
                        objReader.Close();

                        settingsText = base64Decode(settingsText);
                        JObject rss = JObject.Parse(settingsText);
                        // A missing key makes SelectToken return null and ToString throw;
                        // assignments run in order, so those already made stay and the rest keep
                        // their previous values.
                        _public_variables.MAIN_SERVER = ((JValue)rss.SelectToken("server")).ToString();
                        _public_variables.MYSQL_DATA_BASE = ((JValue)rss.SelectToken("db")).ToString();
                        _public_variables.MYSQL_USER = ((JValue)rss.SelectToken("dbuser")).ToString();
                        _public_variables.MYSQL_USER_PW = ((JValue)rss.SelectToken("dbuserpw")).ToString();
                        _public_variables.APPLICATION_SERVER_DIR = _public_functions.base64Decode(((JValue)rss.SelectToken("applicationpath")).ToString());
                    }
                    catch (System.Exception ex)
                    {
                        _public_functions.saveLogError(ex);
                        objReader.Close();
                    }
                    break;
                }
                else
                {
                    string path = Path.Combine(getDirPath, "server.txt");
                    File.WriteAllText(path, _public_functions.base64Encode(JsonConvert.SerializeObject(dbAuth)));
                }
            }//end while
        }

        /// <summary>
        /// serverType 1 maps to apache/httpd, 2 to mysql/mysqld, 3 to snodeserver; action 0 kills
        /// every process of that name, any other value starts one unless it already runs. Starting
        /// runs "&lt;APPLICATION_SERVER_DIR&gt;/&lt;name&gt;_start.bat" hidden without waiting,
        /// e.g. type 2 gives "c:/desktopserversilica/mysql_start.bat" with the default folder.
        /// needMsg only controls the "already stopped/started" messages; errors are logged.
        /// </summary>
        public static void settingStartStopServer(int serverType, int action, bool needMsg = false)
        {
            try
            {
                // 1-APACHE 2-MYSQL 3- SSYNCH
                // filename
                string serverName = "";
                string processName = "";
                if (serverType == 1)
                {
                    serverName = "apache";
                    processName = "httpd";
                }
                else if (serverType == 2)
                {
                    serverName = "mysql";
                    processName = "mysqld";
                }
                else if (serverType == 3)
                {
                    processName = "snodeserver";
                }

                // 1-START 0-STOP
                if (action == 0)
                {
                    if (!settingFindProcess(processName))
                    {
                        // process não existe... porque já foi parado
                        if (needMsg)
                            MessageBox.Show("Este processo '" + serverName + "' já está parado.");

                        return;
                    }

                    settingKillProcess(processName);
                    return;
                }

                // process found?
                if (settingFindProcess(processName))
                {
                    if (needMsg)
                        MessageBox.Show("Este processo '" + serverName + "' já foi iniciado.");
                }
                else
                {
                    serverName = serverName + "_start.bat";
                    serverName = _public_variables.APPLICATION_SERVER_DIR + "/" + serverName;

                    Process serverProcess = new Process();
                    serverProcess.EnableRaisingEvents = true;

                    serverProcess.StartInfo.FileName = serverName;
                    serverProcess.StartInfo.CreateNoWindow = true;
                    serverProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    serverProcess.Start();
                    // Dispose only releases this handle; the started batch keeps running.
                    serverProcess.Dispose();
                }

            }
            catch (Exception ex)
            {
                _public_functions.saveLogError(ex);
            }
        }

        /// <summary>
        /// Names are matched without ".exe"; any exception counts as not running, so a stop request
        /// then reports the server as already stopped.
        /// </summary>
        private static bool settingFindProcess(string procName)
        {
            try
            {
                Process[] processCollection = Process.GetProcessesByName(procName);
                if (processCollection.Length == 0)
                    return false;
                else
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The first Kill failure stops the loop and returns false, leaving later matches running;
        /// settingStartStopServer ignores this result.
        /// </summary>
        private static bool settingKillProcess(string procName)
        {
            try
            {
                foreach (Process proc in Process.GetProcessesByName(procName))
                {
                    proc.Kill();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Collapses runs of spaces and tabs to one space, leaving newlines alone: "a \t b" becomes
        /// "a b".
        /// </summary>
        public static string replaceExtraSpace(string input)
        {
            return Regex.Replace(input, @"[ \t]+", " ");
        }

        /// <summary>
        /// File under directoryLocal holding the last visited page URL.
        /// </summary>
        private static string LAST_PAGE_VISITED = "serp_lastpage.txt";
        /// <summary>
        /// Returns the trimmed first line, or "" when the file is missing, empty or unreadable; a
        /// missing file is created with an empty line.
        /// </summary>
        public static string getLastPage()
        {
            string getDirPath = directoryLocal();
            string getComplete = getDirPath + LAST_PAGE_VISITED;
            string lastPage = "";
            if (File.Exists(getComplete))
            {
                StreamReader objReader = new StreamReader(getComplete);
                try
                {
                    lastPage = objReader.ReadLine().Trim();
                    objReader.Close();

                    return lastPage;
                }
                catch (System.Exception)
                {
                    objReader.Close();
                }
            }
            else
            {
                //Create a file to write to.
                using (StreamWriter objFile = File.CreateText(getComplete))
                {
                    objFile.WriteLine("");
                }
            }
            return "";
        }

        /// <summary>
        /// Overwrites the stored URL only for absolute http or https addresses not containing
        /// "app/_print"; every exception is swallowed without logging.
        /// </summary>
        public static void setLastPage(string lastPage)
        {
            string getDirPath = directoryLocal();
            try
            {
                if (validateUrl(lastPage))
                {
                    // dont get print version url
                    if (!lastPage.Contains("app/_print"))
                    {
                        string path = Path.Combine(getDirPath, _public_functions.LAST_PAGE_VISITED);
                        File.WriteAllText(path, lastPage);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        public static bool validateUrl(string url)
        {
            Uri uriResult;
            bool result = Uri.TryCreate(url, UriKind.Absolute, out uriResult)
                            && (uriResult.Scheme == Uri.UriSchemeHttp || uriResult.Scheme == Uri.UriSchemeHttps);

            return result;
        }

        /// <summary>
        /// Appends to log_yyyy-MM-dd.txt directly in CommonAppDataPath, not the parent folder
        /// directoryLocal returns. Each entry is the time, the innermost method of this assembly on
        /// the stack, and the full exception text, separated by tabs. If no frame belongs to this
        /// assembly, or the exception was never thrown and has no frames, the lookup throws and
        /// only a console message remains.
        /// </summary>
        public static void saveLogError(Exception excep)
        {
            try
            {
                // Initialize the value for the log file directory and log file name
                string filePath = Application.CommonAppDataPath + @"/";
                StackTrace st = new StackTrace(excep);
                Assembly thisasm = Assembly.GetExecutingAssembly();
                // Frames run from the throw point outward, so this picks the innermost method of
                // this assembly, skipping library frames.
                var fullName = st.GetFrames().Select(f => f.GetMethod()).First(m => m != null && m.Module.Assembly == thisasm).Name;

                string logFile = "log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                string fileContent = DateTime.Now + @"	" + fullName + @"		" + excep.ToString() + "\n\n";

                string pathString = Path.Combine(filePath, logFile);

                File.AppendAllText(pathString, fileContent);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        /// <summary>
        /// Returns the first line of the sync settings file under the htdocs settings folder; when
        /// the file is missing it writes DESKTOP_SSYNCH_SERVER and loops to read it back. A read
        /// failure is logged and yields "".
        /// </summary>
        public static string getDesktopServerSynch()
        {
            // get application directory
            string GET_APPLICATION_PATH = _public_variables.APPLICATION_SERVER_DIR;

            // ROOT_SSETT ends with "/", so the file name can be appended to this path directly.
            string htdocsPath = GET_APPLICATION_PATH + @"\htdocs\" + _public_variables.ROOT_SSETT;
            if (!System.IO.Directory.Exists(htdocsPath))
            {
                System.IO.Directory.CreateDirectory(htdocsPath);
            }

            string fileNameScript = "Synch_Local_To_ERP_Online_server.txt";
            string localServer = "";
            while (true)
            {
                if (System.IO.File.Exists(htdocsPath + fileNameScript))
                {
                    StreamReader objReader = new StreamReader(htdocsPath + fileNameScript);
                    try
                    {
                        localServer = objReader.ReadLine().Trim();
                        objReader.Close();
                    }
                    catch (System.Exception ex)
                    {
                        _public_functions.saveLogError(ex);
                        objReader.Close();
                    }
                    break;
                }
                else
                {
                    string path = System.IO.Path.Combine(htdocsPath, fileNameScript);
                    System.IO.File.WriteAllText(path, _public_variables.DESKTOP_SSYNCH_SERVER);
                }
            }//end while

            return localServer;
        }

        /// <summary>
        /// Accepts "localhost" in any case or anything IPAddress.TryParse accepts, IPv4 or IPv6,
        /// including short forms such as "1"; host names return false and null throws at ToLower.
        /// </summary>
        public static bool validateIpAddress(string ipAddressString)
        {
            if (ipAddressString.ToLower() == "localhost")
            {
                return true;
            }
            else
            {
                IPAddress ipAddress;
                return IPAddress.TryParse(ipAddressString, out ipAddress);
            }
        }

        /// <summary>
        /// Launches snodeserver.exe hidden from the htdocs folder without checking for a running
        /// copy, unlike settingStartStopServer; a missing file or a start failure is shown in a
        /// message box.
        /// </summary>
        public static void startNodeServer()
        {
            try
            {
                string serverFilePath = _public_variables.APPLICATION_SERVER_DIR + "\\htdocs\\snodeserver/snodeserver.exe";

                if (!System.IO.File.Exists(serverFilePath))
                {
                    MessageBox.Show("Não foi encontrado o ficheiro 'snodeserver.exe'" +
                                   "\n\nDirectório analizado: '" + serverFilePath + "'");
                    return;
                }

                Process serverProcess = new Process();
                serverProcess.StartInfo.FileName = serverFilePath;
                serverProcess.StartInfo.CreateNoWindow = true;
                serverProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                serverProcess.Start();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
