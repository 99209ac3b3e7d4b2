using System.Linq;
using System.Reflection;
using ElneRio;
using ElneRio.ParametersDataSetTableAdapters;
using Xunit;
using static Tests.TestSupport;

namespace Tests.ParametersDataSetTests
{
    public class ParametersDataSetTests
    {
        [Fact]
        public void EveryTableAdapterOfTheParametersFormHoldsTheFormsConnectionString()
        {
            // As MainForm opens it.
            ParametersForm form = new ParametersForm(NoServer, 1, 1, false);
            FieldInfo[] adapters = typeof(ParametersForm).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => typeof(TableAdapterBase).IsAssignableFrom(f.FieldType)).ToArray();
            string[] without = adapters
                .Where(f => ((TableAdapterBase)f.GetValue(form)).Connection.ConnectionString != NoServer)
                .Select(f => f.Name).ToArray();
            form.Dispose();

            Assert.Equal(30, adapters.Length);
            Assert.Empty(without);
        }
    }
}
