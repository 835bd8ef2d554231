/*
 * Calls the program's static helpers directly: address validation, writing default settings when
 * the settings file is missing, and logging failures to a dated file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BridaTia.Tests
{
    public class PublicFunctionsTests : Harness
    {
        [Theory]
        [InlineData("LocalHost", true)]
        [InlineData("192.168.0.10", true)]
        [InlineData("::1", true)]
        [InlineData("server.example", false)]
        [InlineData("", false)]
        public void ValidatesIpAddress(string address, bool valid)
        {
            Assert.Equal(valid, _public_functions.validateIpAddress(address));
        }

        [Fact]
        public void MissingSettingsAreWrittenWithDefaults()
        {
            File.Delete(SettingsFile);
            _public_functions.getServersParams();

            Assert.True(File.Exists(SettingsFile));
            Assert.Equal("c:/desktopserversilica", _public_variables.APPLICATION_SERVER_DIR);
            Assert.Equal("localhost", _public_variables.MAIN_SERVER);
            Assert.Equal("local_silicadb_desk", _public_variables.MYSQL_DATA_BASE);
        }

        /// <summary>
        /// Deletes today's log first so the assertions see only the entries this test causes.
        /// </summary>
        static string Log()
        {
            string log = Path.Combine(Application.CommonAppDataPath, "log_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            File.Delete(log);
            return log;
        }

        [Fact]
        public void ServerThatIsNotInstalledIsLogged()
        {
            string log = Log();
            _public_functions.settingStartStopServer(1, 1);

            // Log entries are tab-separated: the method name, an empty field, then the exception
            // type.
            Assert.Contains("\tsettingStartStopServer\t\tSystem.ComponentModel.Win32Exception", File.ReadAllText(log));
        }

        [Fact]
        public void UnreadableSettingsAreLoggedAndLeft()
        {
            string log = Log();
            File.WriteAllText(SettingsFile, "not settings");
            _public_functions.getServersParams();

            // An unparsable file is kept as it is, and the server folder set by the constructor
            // stays in force.
            Assert.Equal("not settings", File.ReadAllText(SettingsFile));
            Assert.Equal(ServerDir, _public_variables.APPLICATION_SERVER_DIR);
            Assert.Contains("\tgetServersParams\t\tNewtonsoft.Json.JsonReaderException", File.ReadAllText(log));
        }
    }
}
