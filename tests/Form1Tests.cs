/*
 * Exercises Form1 end to end on the UI thread. Each test opens a fresh form and reaches its
 * private controls by name. It fires their protected event methods, or the private timer's tick,
 * through reflection instead of real input. Serial tests start a bash-run meter script that serves
 * Port and can be fed extra bytes through a path the script prints. Dialogs are handled by a UI
 * timer armed beforehand, because showing one blocks the calling test until it closes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rejestrator.Tests
{
    // Drives the real Form1 as a user would; the meter is the stand-in in stubs/.
    public class Form1Tests
    {
        /// <summary>
        /// Serial device path shared by the meter script and StartStop; tests that use it must not
        /// overlap, which is one reason parallel test runs are disabled.
        /// </summary>
        const string Port = "/dev/ttyUSB0";
        /// <summary>
        /// Resolved four directories above the test binaries' folder, where the meter script is
        /// expected.
        /// </summary>
        static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
        /// <summary>
        /// Settings file Form1 keeps beside the application; Open deletes it so each test starts
        /// from the default labels and factors.
        /// </summary>
        static readonly string Ini = Path.Combine(Application.StartupPath, "miernik.ini");

        [Fact]
        public void StartListsTheSerialPorts()
        {
            // The combo box must hold exactly the system's port names in sorted order, compared
            // item by item.
            using (var form = Open())
                Assert.Equal(SerialPort.GetPortNames().OrderBy(p => p), Find<ComboBox>(form, "cmbPortName").Items.Cast<string>());
        }

        [Fact]
        public void DoubleClickOnAChannelLabelTogglesRenaming()
        {
            // Each of the three channel labels must flip from read-only to editable and back on
            // consecutive double-clicks.
            using (var form = Open())
                foreach (var name in new[] { "textT1", "textT2", "textT3" })
                {
                    var label = Find<MaskedTextBox>(form, name);
                    DoubleClick(label);
                    Assert.False(label.ReadOnly);
                    DoubleClick(label);
                    Assert.True(label.ReadOnly);
                }
        }

        [Fact]
        public void DoubleClickOnAValueEditsTheFactorAndABadEntryMakesItOne()
        {
            using (var form = Open())
            {
                var value = Find<TextBox>(form, "textBoxT1val");
                DoubleClick(value);
                Assert.False(value.ReadOnly);
                // Entering edit mode swaps the reading for the channel's factor, which starts as
                // 0,1.
                Assert.Equal("0,1", value.Text);
                // Each pair is the typed text and the factor shown when edit mode is entered
                // again: a dot is accepted and shown as a comma, while empty or non-numeric input
                // falls back to 1. The expected texts assume the thread's default culture writes
                // decimals with a comma.
                foreach (var (typed, factor) in new[] { ("0.25", "0,25"), ("", "1"), ("2,5", "2,5"), ("abc", "1") })
                {
                    value.Text = typed;
                    DoubleClick(value);
                    Assert.True(value.ReadOnly);
                    DoubleClick(value);
                    Assert.Equal(factor, value.Text);
                }
                // Under en-US the same round trip keeps the dot, so the factor is parsed and
                // formatted with the current culture; the finally block restores it for later
                // tests.
                var culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                try
                {
                    value.Text = "0.5";
                    DoubleClick(value);
                    DoubleClick(value);
                    Assert.Equal("0.5", value.Text);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            }
        }

        [Fact]
        public void LabelsAndFactorsAreKeptInMiernikIni()
        {
            using (var form = Open())
            {
                var label = Find<MaskedTextBox>(form, "textT1");
                DoubleClick(label);
                label.Text = "Piec";
                DoubleClick(label);
                var value = Find<TextBox>(form, "textBoxT3val");
                DoubleClick(value);
                value.Text = "0,5";
                DoubleClick(value);
                // Closing the form is what stores the edited label and factor in the settings
                // file.
                form.Close();
            }
            // Built directly rather than through Open so the settings file is not deleted before
            // loading; textT2 must keep its default.
            using (var form = new Form1())
            {
                form.Show();
                Assert.Equal("Piec", Find<MaskedTextBox>(form, "textT1").Text);
                Assert.Equal("T2", Find<MaskedTextBox>(form, "textT2").Text);
                var value = Find<TextBox>(form, "textBoxT3val");
                DoubleClick(value);
                Assert.Equal("0,5", value.Text);
            }
        }

        [Fact]
        public void ClockShowsDateAndTimeAndValuesShowDashAfterThreeTicksWithoutData()
        {
            using (var form = Open())
            {
                var values = Values(form);
                Tick(form);
                Tick(form);
                // Two ticks without data still leave the initial values in place.
                Assert.DoesNotContain("-", values.Select(v => v.Text));
                // Putting the second box in edit mode makes it show its factor, so the third tick
                // turns only the other two into dashes.
                DoubleClick(values[1]);
                Tick(form);
                Assert.Equal(new[] { "-", "0,1", "-" }, values.Select(v => v.Text));
                // The clock box must parse as a date no more than five seconds behind now.
                var shown = DateTime.Parse(Find<TextBox>(form, "textBoxTime").Text);
                Assert.InRange(DateTime.Now - shown, TimeSpan.Zero, TimeSpan.FromSeconds(5));
            }
        }

        [Fact]
        public void AboutLinkShowsTheProgramsNameAndVersion()
        {
            using (var form = Open())
            {
                string shown = null;
                // Collects every control's text in the about dialog, so name and version may sit
                // in any of its labels.
                WhenDialogOpens(dialog => shown = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                ClickLink(Find<LinkLabel>(form, "linkLabel1"));
                var assembly = typeof(Form1).Assembly.GetName();
                Assert.Contains(assembly.Name, shown);
                Assert.Contains(assembly.Version.ToString(), shown);
            }
        }

        [Fact]
        public void HomePageLinkOpensTheMakersAddress()
        {
            const string log = "/tmp/IExplore.log";
            // Removed first so the wait below sees only the file written by this click.
            File.Delete(log);
            using (var form = Open())
                ClickLink(Find<LinkLabel>(form, "linkLabel2"));
            // Polls up to 50 times at 100 ms for the launched command to write its log, then waits
            // once more so the write can finish before reading.
            for (int i = 0; i < 50 && !File.Exists(log); i++)
                Thread.Sleep(100);
            Thread.Sleep(100);
            Assert.Equal("http://www.meter-maker.example", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void StartOpensThePortAndStopClosesIt()
        {
            using (new Meter("1000 2000 -1000"))
            using (var form = Open())
            {
                var button = Find<Button>(form, "btnOpenPort");
                var ports = Find<ComboBox>(form, "cmbPortName");
                // Clicking with the port selected opens it, relabels the button Stop and locks the
                // port choice.
                StartStop(form);
                Assert.Equal("Stop", button.Text);
                Assert.False(ports.Enabled);
                var label = Find<MaskedTextBox>(form, "textT1");
                var value = Find<TextBox>(form, "textBoxT1val");
                // While the port is open, double-clicks must leave both boxes read-only.
                DoubleClick(label);
                DoubleClick(value);
                Assert.True(label.ReadOnly && value.ReadOnly);
                StartStop(form);
                Assert.Equal("Start", button.Text);
                Assert.True(ports.Enabled);
            }
        }

        [Fact]
        public void PortThatCannotOpenShowsAnErrorAndStaysClosed()
        {
            Form1 form;
            // The meter is disposed before the form is used, and Dispose waits until the port path
            // is gone, so opening the port must fail.
            using (new Meter("1000 2000 -1000"))
                form = Open();
            using (form)
            {
                string caption = null;
                // The error box is modal, so its caption is read by the armed timer while
                // StartStop is still inside the click.
                WhenDialogOpens(dialog => caption = dialog.Text);
                StartStop(form);
                Assert.Equal("Error", caption);
                Assert.Equal("Start", Find<Button>(form, "btnOpenPort").Text);
                Assert.True(Find<ComboBox>(form, "cmbPortName").Enabled);
            }
        }

        [Fact]
        public void ReadingsAreScaledFollowTheNewestPacketAndRealignOnTheHeader()
        {
            using (var meter = new Meter("1000 2000 -1000"))
            using (var form = Open())
            {
                var values = Values(form);
                StartStop(form);
                // Waits up to about five seconds of ticks for the first scaled readings from the
                // meter's raw values.
                TickUntil(form, () => values[0].Text == "24,4");
                Assert.Equal(new[] { "24,4", "48,8", "-24,4" }, values.Select(v => v.Text));
                // Right after the meter's packet, so that only these three wait for the tick: raw
                // 4000, raw 2000, then a bad header that changes nothing.
                meter.Send(0xFF, 0xFF, 0xA0, 0x0F, 0xA0, 0x0F, 0xA0, 0x0F, 0xFF, 0xFF, 0xD0, 0x07, 0xD0, 0x07, 0xD0, 0x07, 0x00, 0xFF, 0xA0, 0x0F, 0xA0, 0x0F, 0xA0, 0x0F);
                // Gives the extra bytes time to arrive before the single tick that must consume
                // them together.
                Thread.Sleep(200);
                Tick(form);
                // Only the newest complete packet counts, so all channels show the second packet's
                // value, and the bad header leaves it unchanged.
                Assert.Equal(new[] { "48,8", "48,8", "48,8" }, values.Select(v => v.Text));
                // A stray byte puts the meter's next packets out of step with the 8-byte reads.
                meter.Send(0x00);
                // The form must find the header again on its own; TickUntil gives it up to 100
                // ticks.
                TickUntil(form, () => values[0].Text == "24,4");
                Assert.Equal(new[] { "24,4", "48,8", "-24,4" }, values.Select(v => v.Text));
                StartStop(form);
            }
        }

        [Fact]
        public void HeldChannelKeepsItsValueWhileTheOthersFollow()
        {
            using (new Meter("1000 2000 -1000"))
            using (var form = Open())
            {
                var values = Values(form);
                var hold = Find<Button>(form, "holdT1");
                // Three ticks without data turn every value into a dash before the hold starts.
                Tick(form);
                Tick(form);
                Tick(form);
                // Hold shows as a red button and freezes channel one at its dash while the other
                // two follow the meter.
                hold.PerformClick();
                Assert.Equal(Color.Red, hold.BackColor);
                StartStop(form);
                TickUntil(form, () => values[1].Text == "48,8");
                Assert.Equal(new[] { "-", "48,8", "-24,4" }, values.Select(v => v.Text));
                // Releasing turns the button transparent and lets channel one pick up readings
                // again.
                hold.PerformClick();
                Assert.Equal(Color.Transparent, hold.BackColor);
                TickUntil(form, () => values[0].Text == "24,4");
                Assert.Equal("24,4", values[0].Text);
                StartStop(form);
            }
        }

        static Form1 Open()
        {
            File.Delete(Ini);
            // Constructing after the delete makes the form load defaults, and Show raises its Load
            // handling before any test touches it.
            var form = new Form1();
            form.Show();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested containers too; Single throws when the name is missing or occurs
            // more than once, failing the test at that point.
            return (T)form.Controls.Find(name, true).Single();
        }

        static TextBox[] Values(Form form)
        {
            // Order matches the channel numbers, so index 0 is T1.
            return new[] { "textBoxT1val", "textBoxT2val", "textBoxT3val" }.Select(n => Find<TextBox>(form, n)).ToArray();
        }

        static void Raise(object target, string method, EventArgs args)
        {
            // On* methods are protected, so they are looked up as non-public instance methods;
            // invoking them runs the handlers the form attached.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { args });
        }

        // A user's double-click raises both events.
        static void DoubleClick(Control control)
        {
            Raise(control, "OnDoubleClick", EventArgs.Empty);
            // Carries the left button and a click count of 2, as a real double-click would.
            Raise(control, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
        }

        static void ClickLink(LinkLabel link)
        {
            // Reports the label's first link as clicked.
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        static void Tick(Form1 form)
        {
            // Raises the private timer's tick directly, so tests decide when a tick happens
            // instead of waiting for its interval; DoEvents then processes messages queued by the
            // handler.
            Raise(typeof(Form1).GetField("timer1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form), "OnTick", EventArgs.Empty);
            Application.DoEvents();
        }

        static void TickUntil(Form1 form, Func<bool> done)
        {
            // At most 100 rounds of a 50 ms sleep plus a tick; it returns silently on timeout, and
            // the following assertion reports the failure.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Thread.Sleep(50);
                Tick(form);
            }
        }

        static void StartStop(Form form)
        {
            // The same button both opens and closes, so a second call stops what the first
            // started.
            Find<ComboBox>(form, "cmbPortName").SelectedItem = Port;
            Find<Button>(form, "btnOpenPort").PerformClick();
        }

        // A dialog blocks until it closes, so a timer started before acts on it and closes it.
        static void WhenDialogOpens(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // The modal form is looked up on each tick until one is open.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // Disposed before acting, so the timer cannot fire again for the same dialog.
                timer.Dispose();
                act(dialog);
                dialog.Close();
            };
            timer.Start();
        }

        sealed class Meter : IDisposable
        {
            readonly Process process;
            readonly string end;

            public Meter(string raws)
            {
                // The script receives the raw values and the port path as arguments.
                process = Process.Start(new ProcessStartInfo("bash", Stubs + "/meter " + raws + " " + Port) { UseShellExecute = false, RedirectStandardOutput = true });
                // The script's first output line is a path; Send writes into it to feed extra
                // bytes to the port.
                end = process.StandardOutput.ReadLine();
            }

            public void Send(params byte[] bytes)
            {
                using (var stream = new FileStream(end, FileMode.Open, FileAccess.Write))
                    stream.Write(bytes, 0, bytes.Length);
            }

            public void Dispose()
            {
                // Stops the script with the kill command, then waits for the process to exit.
                Process.Start("kill", process.Id.ToString()).WaitForExit();
                process.WaitForExit();
                // Blocks until the port path is removed, so the next test cannot find a leftover
                // port.
                while (File.Exists(Port))
                    Thread.Sleep(50);
            }
        }
    }
}
