using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VelneVik;
using Xunit;

// The tests share Utility's static state, the data folder variable and one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DraleFen.Tests
{
    /// <summary>
    /// What the main window's start gives the dialogs: one service object (here the stand-in, in a
    /// data folder of the test's own), Utility.Common and the product values. OpenUrl is recorded.
    /// </summary>
    internal sealed class TestCommon : ICommonAccess, IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "dralefen-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> OpenedUrls = new List<string>();

        public TestCommon()
        {
            Directory.CreateDirectory(Desktop);
            Environment.SetEnvironmentVariable("VELNEVIK_DATA", DataFolder);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Desktop);
            PELTEFENMaster = new PELTEFENMaster();
            Utility.Common = this;
            Utility.ProductShortName = PELTEFENMaster.GetProductInfo(ProductInfo.PI_Short_Name);
            Utility.ProductLongName = PELTEFENMaster.GetProductInfo(ProductInfo.PI_Full_Name);
            Utility.ProductVersion = PELTEFENMaster.GetProductInfo(ProductInfo.PI_Version_Number);
            Utility.ProductPurchaseUrl = PELTEFENMaster.GetProductInfo(ProductInfo.PI_Purchase_Url);
        }

        public string DataFolder { get { return Path.Combine(Folder, "data"); } }
        public string Desktop { get { return Path.Combine(Folder, "Desktop"); } }
        public IOBHMaster PELTEFENMaster { get; private set; }
        public IOBHMaster OBHMaster { get { return PELTEFENMaster; } }
        public string TargetDiagnosticPath { get { return Folder; } }

        public void OpenUrl(string url)
        {
            OpenedUrls.Add(url);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// Answers the windows a test opens, from a WinForms timer on the test's thread: each step waits
    /// until a window of its kind is on top, then acts on it.
    /// </summary>
    internal sealed class Driver : IDisposable
    {
        private readonly Timer mTimer = new Timer { Interval = 25 };
        private readonly Queue<Tuple<Func<Form, bool>, Action<Form>>> mSteps = new Queue<Tuple<Func<Form, bool>, Action<Form>>>();
        private bool mbPending;
        private int mTicks;
        private Exception mFailure;

        /// <summary>"caption: text" of every message box answered, in order.</summary>
        public readonly List<string> Messages = new List<string>();

        public Driver()
        {
            mTimer.Tick += Tick;
            mTimer.Start();
        }

        public Driver On<T>(Action<T> act) where T : Form
        {
            mSteps.Enqueue(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => act((T)f)));
            return this;
        }

        /// <summary>The text Answer records for a message box.</summary>
        public static string Message(string caption, string text)
        {
            return caption + ": " + text;
        }

        /// <summary>
        /// Answers the message box on top. Under Mono a message box is a form, MessageBoxForm,
        /// that keeps its text in msgbox_text.
        /// </summary>
        public Driver Answer(DialogResult answer)
        {
            mSteps.Enqueue(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(Message(f.Text, (string)text.GetValue(f)));
                f.DialogResult = answer;
            }));
            return this;
        }

        private void Tick(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
            if (++mTicks > 400 && top != null)
            {
                // A step never came: close what is open so the test ends and fails.
                top.Close();
                return;
            }
            if (mbPending || top == null || mSteps.Count == 0 || !mSteps.Peek().Item1(top))
                return;
            Action<Form> step = mSteps.Dequeue().Item2;
            mbPending = true;
            // A failed assert in a step would be lost in the message loop: keep it for Dispose.
            top.BeginInvoke((Action)(() =>
            {
                mbPending = false;
                try { step(top); }
                catch (Exception ex) { mFailure = mFailure ?? ex; top.Close(); }
            }));
        }

        public void Dispose()
        {
            mTimer.Dispose();
            if (mFailure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(mFailure).Throw();
            Assert.True(mSteps.Count == 0, "a window the test waited for did not open");
        }
    }

    /// <summary>
    /// Finds a form's controls by their designer names and works them as a user would.
    /// </summary>
    internal static class Ui
    {
        public static T Get<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        public static void Link(Control form, string name)
        {
            LinkLabel link = Get<LinkLabel>(form, name);
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        public static void Type(Control form, string name, string text)
        {
            Get<TextBox>(form, name).Text = text;
        }

        public static void Key(Control control, Keys keys)
        {
            Raise(control, "OnKeyDown", new KeyEventArgs(keys));
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
