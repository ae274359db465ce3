/*
 * Wraps one CatchError window for the tests. The constructor copies the sample controllers into a
 * new temp folder, publishes it through JET32EX2_CONTROLLERS, then creates and shows the form.
 * Private fields and methods are reached by reflection through Get and Call, while Click and Key
 * drive the form as a user would. Answer handles modal dialogs with a WinForms timer that keeps
 * ticking inside the dialog's modal loop, so it must be armed before the action that opens the
 * dialog. Tests run one at a time because the folder is passed through a process-wide environment
 * variable, and the outbox and temp files are shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Jet32DotNet;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CatchError.Tests
{
    /// <summary>
    /// CatchError created and shown as Program creates it, talking through the driver stand-in to a fresh copy
    /// of the sample controllers (the folder named by JET32EX2_CONTROLLERS).
    /// </summary>
    public sealed class Ui : IDisposable
    {
        public readonly WindowsFormsApplication1.CatchError Form;
        /// <summary>
        /// Path of this Ui's controller copy. Tests edit or delete files in it to change what a
        /// controller answers.
        /// </summary>
        public readonly string Controllers;

        public Ui()
        {
            // The folder is set before the form exists, so each Ui starts from unmodified sample
            // files.
            Controllers = CopyControllers();
            Form = new WindowsFormsApplication1.CatchError();
            Form.Show();
            // Processes the messages queued by Show before a test touches the controls.
            Application.DoEvents();
        }

        public static string CopyControllers()
        {
            string folder = Path.Combine(Path.GetTempPath(), "catcherror-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Copies only the top-level files of the controllers folder beside the test binaries.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "controllers")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            // The variable is process-wide, so every later connection, whether from the form or
            // from Connect, uses this copy.
            Environment.SetEnvironmentVariable("JET32EX2_CONTROLLERS", folder);
            return folder;
        }

        /// <summary>Adds lines to a simulated controller before it is first connected; later values win.</summary>
        public void Controller(string address, string lines)
        {
            File.AppendAllText(Path.Combine(Controllers, address), lines + "\n");
        }

        /// <summary>
        /// Opens a direct JetIP connection outside the form, so tests can read or write controller
        /// registers themselves.
        /// </summary>
        public static int Connect(string ip)
        {
            var param = new Jet32.INTERFACEPARAMWDotNet();
            param.dwStructSize = (uint)Marshal.SizeOf(param);
            param.jet32Interface = Jet32.JET32INTERFACEDotNet.eJet32JetIP;
            // Converts the dotted address into ulIPAddress in place.
            Jet32.Jet32ConvertIPAddressW(ip, ref param.ulIPAddress);
            var info = new Jet32.CONNECTINFODotNet();
            int hInterface = 0;
            // Any result other than 1 fails the calling test here, before the handle is used.
            Xunit.Assert.Equal(1, Jet32.Jet32ConnectExW(ref param, ref hInterface, ref info));
            return hInterface;
        }

        public T Get<T>(string field)
        {
            // Reads a private instance field of the form by name. T must match the field's type,
            // or the cast throws.
            return (T)typeof(WindowsFormsApplication1.CatchError).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            // Takes the first method with that name and argument count, so overloads of equal
            // arity cannot be told apart.
            var m = typeof(WindowsFormsApplication1.CatchError).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            try
            {
                return m.Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the method's own exception, so checks such as Assert.Throws see it
                // rather than the reflection wrapper.
                throw e.InnerException;
            }
        }

        public void Click(string button)
        {
            // PerformClick does nothing on a button that cannot be selected, such as a disabled
            // one, so clicking a disabled get_errors has no effect.
            Get<Button>(button).PerformClick();
            // DoEvents then processes the messages posted by the click.
            Application.DoEvents();
        }

        public void Key(Keys keys)
        {
            // Calls ProcessCmdKey directly with an empty Message, so shortcuts work without focus
            // or a real keystroke; the form has to act on keyData alone.
            Call("ProcessCmdKey", new Message(), keys);
        }

        /// <summary>Ethernet at 127.0.0.1, then Test Connection.</summary>
        public void TestConnection()
        {
            // Ethernet is clicked first so that its panel is shown; the four boxes then take the
            // address one octet each.
            Click("Ethernet");
            Get<TextBox>("textBoxIP0").Text = "127";
            Get<TextBox>("textBoxIP1").Text = "0";
            Get<TextBox>("textBoxIP2").Text = "0";
            Get<TextBox>("textBoxIP3").Text = "1";
            Click("btnEthernetTest");
        }

        public string[] Log
        {
            // Items are turned into strings so that tests can search the log with Assert.Contains.
            get { return Get<ListBox>("listBox1").Items.Cast<object>().Select(o => o.ToString()).ToArray(); }
        }

        public DataGridView Grid(string name)
        {
            return Get<DataGridView>(name);
        }

        /// <summary>The rows of a grid as "cell;cell;..." of its visible columns, values trimmed.</summary>
        public string[] Table(string grid)
        {
            return Grid(grid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(";", r.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => Convert.ToString(c.Value).Trim())))
                .ToArray();
        }

        /// <summary>
        /// Answers the next modal dialog: types the file name, if any, and clicks the button of that text.
        /// A dialog without that button is closed after a few seconds. Caption tells which dialog it was.
        /// </summary>
        public static Dialog Answer(string button, string fileName = null)
        {
            // The Dialog is returned at once and filled in later by the timer, so its fields are
            // set only after the dialog has appeared.
            var dialog = new Dialog();
            // Polls every 50 ms. A WinForms timer runs on the UI thread and keeps firing inside
            // the modal loop of a message box or file dialog.
            var timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // Only modal forms count. The list is copied first because closing a form changes
                // OpenForms, and the first form found is handled before returning, so one call
                // answers one dialog.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    var b = FindButton(f, button);
                    // If the button is missing, the timer waits 100 ticks, about 5 seconds, and
                    // then closes the dialog anyway. Only ticks during which a modal form is open
                    // are counted.
                    if (b == null && ++ticks < 100)
                    {
                        return;
                    }
                    // The timer is disposed before acting, so the same dialog is never answered
                    // twice.
                    timer.Dispose();
                    dialog.Caption = f.Text;
                    dialog.Form = f;
                    if (b == null)
                    {
                        f.Close();
                        return;
                    }
                    if (fileName != null)
                    {
                        // The name goes into the first drop-down combo box among the dialog's
                        // direct children, before the button is clicked.
                        f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                    }
                    b.PerformClick();
                    return;
                }
            };
            timer.Start();
            return dialog;
        }

        /// <summary>
        /// Filled by Answer's timer: Caption is the dialog's title and Form the dialog itself, so
        /// tests can check which dialog appeared and whether it closed.
        /// </summary>
        public class Dialog
        {
            public string Caption;
            public Form Form;
        }

        static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                // Mnemonic ampersands are removed, so "&Yes" matches "Yes"; the search runs
                // depth-first through nested controls.
                if (c is Button && c.Text.Replace("&", "") == text)
                {
                    return (Button)c;
                }
                var inner = FindButton(c, text);
                if (inner != null)
                {
                    return inner;
                }
            }
            return null;
        }

        public void Dispose()
        {
            // Only the form is disposed; the controller copy stays on disk.
            Form.Dispose();
        }
    }
}
