/*
 * Starts and stops the application and database servers from the settings form on an installed
 * bundle.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BridaTia.Tests
{
    public class ServerTests : Harness
    {
        [Theory]
        [InlineData("btAppStatusStartAppServer", "btAppStatusStopAppServer", "httpd", "apache", 80)]
        [InlineData("btAppStatusStartDataBaseServer", "btAppStatusStopDataBaseServer", "mysqld", "mysql", 3306)]
        public void StartAndStopServer(string start, string stop, string process, string server, int port)
        {
            InstallBundle();
            formSetting form = ShowSettings();
            form.TabControl1.SelectedTab = form.tabAppServer;

            Click(form, start);
            Assert.True(WaitFor(() => Running(process) && Answers(port)));
            Click(form, start);
            Click(form, stop);
            Assert.True(WaitFor(() => !Running(process)));
            Click(form, stop);

            Assert.Equal(new[] { "Este processo '" + server + "' já foi iniciado.", "Este processo '" + server + "' já está parado." }, Messages);
        }

        [Fact]
        public void ValidateDatabaseConnectsToDataServer()
        {
            InstallBundle();
            formSetting form = ShowSettings();
            form.TabControl1.SelectedTab = form.tabAppServer;
            Click(form, "btAppStatusStartDataBaseServer");
            // The database port must be open before validation can succeed.
            Assert.True(WaitFor(() => Answers(3306)));
            form.TabControl1.SelectedTab = form.tabDBServer;

            Click(form, "btSettingValidateDB");
            form.txtSettingDBPass.Text = "wrong";
            Click(form, "btSettingValidateDB");

            // Two clicks show four boxes: first the server-only notice, then the success result,
            // and last the failure after the wrong password.
            Assert.Equal(4, Messages.Count);
            Assert.Equal("Esta funcionalidade só pode ser usada no servidor", Messages[0]);
            Assert.Equal("Teste de conexão a base de dados \nResultado ->SUCESSO", Messages[1]);
            Assert.StartsWith("Teste de conexão a base de dados \nResultado ->NEGATIVO \n\nPossíveis causas:", Messages[3]);
        }
    }
}
