using System;
using System.Data.SqlClient;
using System.IO;
using Taltanor.PluginPrestaShop;
using Taltanor.Startup;
using Xunit;
using static Tests.TestSupport;

namespace Tests.Startup
{
    public class StartUpTests
    {
        [Fact]
        public void FreshFolderWithHiddenDialogsWritesTheEncryptedTemplateAndFails()
        {
            string name = "Tests-" + Guid.NewGuid().ToString("N");
            StartUp startup = new StartUp("WFMAG", name, 10206, true);

            Assert.False(startup.Configure());
            string config = File.ReadAllText(DataPath(name) + "/Config.cfg").TrimEnd();
            Assert.DoesNotContain("<Configuration>", config);
            Assert.Contains("<Initialized>false</Initialized>", Crypto.DecryptString(config));
            Directory.Delete(DataPath(name), true);
        }

        [Fact]
        public void InitializedConfigGivesItsConnectionStringAndCompany()
        {
            string name = "Tests-" + Guid.NewGuid().ToString("N");
            WriteConfig(name, "srv", 3);
            StartUp startup = new StartUp("WFMAG", name, 10206, true);

            Assert.True(startup.Configure());
            Assert.Equal("Data Source=srv;Initial Catalog=db;Persist Security Info=True;User ID=u;Password=p;Connect Timeout=0", startup.GetConnectionString());
            Assert.Equal(3, startup.GetCompanyId());
            Directory.Delete(DataPath(name), true);

            // A ';' in a saved value stays part of that value.
            WriteConfig(name, "srv;Initial Catalog=other", 3);
            startup = new StartUp("WFMAG", name, 10206, true);
            Assert.True(startup.Configure());
            SqlConnectionStringBuilder built = new SqlConnectionStringBuilder(startup.GetConnectionString());
            Assert.Equal("srv;Initial Catalog=other", built.DataSource);
            Assert.Equal("db", built.InitialCatalog);
            Directory.Delete(DataPath(name), true);
        }

        [Fact]
        public void ScriptLoaderFailsOnAMissingFileAndKeepsTheError()
        {
            Assert.False(SqlScriptLoader.LoadFile("Data Source=127.0.0.1,1;Connect Timeout=1", "/nonexistent/Install.sql", false));
            Assert.NotEqual("", SqlScriptLoader.GetErrors());
        }

        [Fact]
        public void ShopTextIsReadWhateverTheDecimalSeparator()
        {
            Assert.Equal(12.5m, FConvert.ToDecimal("12,5"));
            Assert.Equal(12.5m, FConvert.ToDecimal("12.5"));
            Assert.Equal(new DateTime(2018, 5, 25, 13, 4, 5), FConvert.ToDateTime("2018-05-25 13:04:05"));
            Assert.True(FConvert.ToBit("1"));
            Assert.False(FConvert.ToBit("0"));
            Assert.Equal(-3, FConvert.ToInt32("-3"));
        }

        [Fact]
        public void Md5IsLowercaseHex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md5.Hash("abc"));
        }
    }
}
