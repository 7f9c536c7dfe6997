using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Belsavio.Tests
{
    /// <summary>
    /// Runs the tests' window code on one thread, as the program runs it on its own, in the
    /// folder the program's files are copied to.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            Assert.True(done.Wait(TimeSpan.FromMinutes(3)), "the window code did not end");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Pumps the window messages until the condition holds.</summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            Type type = owner as Type ?? owner.GetType();
            return type.GetMethod(method, BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner is Type ? null : owner, args);
        }

        /// <summary>Clicks a BelsavioButton of the screen as the user does.</summary>
        public static void Click(object screen, string button)
        {
            Get<Button>(Get<Control>(screen, button), "button").PerformClick();
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Answers the dialogs the program opens while it lives: each one is recorded ("caption:
    /// text" for a message box) and closed, as a user closing it, or, for a file dialog while
    /// fileChosen is set, answered with its accept button on the name it holds.
    /// </summary>
    public sealed class Popups : IDisposable
    {
        public readonly List<string> shown = new List<string>();
        public bool fileChosen;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Popups()
        {
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    if (form.Modal && form.Visible)
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        shown.Add(form.Text + ": " + (text == null ? "" : text.GetValue(form)));
                        if (text == null && fileChosen)
                        {
                            form.AcceptButton.PerformClick();
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
