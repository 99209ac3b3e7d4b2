using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElneRio;
using Xunit;
using static Tests.TestSupport;

namespace Tests.ElneRioForms
{
    public class ParametersFormTests
    {
        // Shows the form modally on an STA thread, closes every message box and then the form.
        private static List<string> ShowAndClose(Func<Form> create, Action<Form> afterClose)
        {
            List<string> messages = null;
            OnStaThread(() =>
            {
                Form form = create();
                messages = Answering(() => form.ShowDialog(), DialogResult.None, true);
                afterClose(form);
                form.Dispose();
            });
            return messages;
        }

        [Fact]
        public void ParametersFormWithoutDatabaseReportsTheLoadErrorAndStaysUninitialized()
        {
            bool initialized = true;
            List<string> messages = ShowAndClose(
                () => new ParametersForm(NoServer, 1, 1, false),
                form => initialized = (bool)typeof(ParametersForm).GetField("Initialized", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));

            Assert.Single(messages);
            Assert.StartsWith(": Błąd wczytywania parametrów.", messages[0]);
            Assert.False(initialized);
        }

        [Fact]
        public void EveryParametersControlIsPlacedInsideItsParentWithoutOverlap()
        {
            ParametersForm form = new ParametersForm(NoServer, 1, 1, true);
            TabControl tabs = (TabControl)form.Controls.Find("tabControl1", false).Single();
            List<string> faults = new List<string>();

            int pages = tabs.TabCount;
            // The tabs laid out by InitializeComponentPart2.
            foreach (string page in new[] { "tabKlienci", "tabProdukty", "tabProdukty2", "tabMagazyny", "tabCeny", "tabEksport" })
            {
                Check(tabs.TabPages[page], faults);
            }
            form.Dispose();

            Assert.Equal(18, pages);
            Assert.Equal("", string.Join("; ", faults));
        }

        private static void Check(Control parent, List<string> faults)
        {
            List<Control> shown = parent.Controls.Cast<Control>().Where(c => IsShownByDesign(c)).ToList();
            foreach (Control c in shown)
            {
                if (c.Left < 0 || c.Top < 0 || c.Right > parent.ClientSize.Width || c.Bottom > parent.ClientSize.Height)
                    faults.Add(c.Name + " outside " + parent.Name);
                foreach (Control other in shown.Where(o => o != c && string.CompareOrdinal(o.Name, c.Name) > 0))
                    if (Rectangle.Intersect(FixedBounds(c), FixedBounds(other)) != Rectangle.Empty)
                        faults.Add(c.Name + " overlaps " + other.Name);
                if (c is Panel || c is GroupBox) Check(c, faults);
            }
        }

        // An auto-sized text control is measured with the fonts at hand, so only its designer
        // height and start are compared.
        private static Rectangle FixedBounds(Control c)
        {
            return c.AutoSize ? new Rectangle(c.Left, c.Top, 1, c.Height - 1) : c.Bounds;
        }

        private static bool IsShownByDesign(Control c)
        {
            MethodInfo getState = typeof(Control).GetMethod("GetState", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(int) }, null);
            if (getState != null) return (bool)getState.Invoke(c, new object[] { 2 });
            return (bool)typeof(Control).GetField("is_visible", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
        }
    }
}
