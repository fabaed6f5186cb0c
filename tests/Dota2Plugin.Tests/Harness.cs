using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dota2Plugin.Tests
{
    /// <summary>
    /// Points the program's settings at the game stand-in copied into the build output, resets
    /// the shared settings objects between tests, reaches the forms' private members, and answers
    /// the modal boxes the program opens.
    /// </summary>
    internal static class Harness
    {
        internal static readonly string Game = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "game");

        internal static string SettingsFile
        {
            get { return Application.StartupPath + "22536"; }
        }

        internal static string StartupScript
        {
            get { return Path.Combine(Application.StartupPath, "cfg", "autoexec.cfg"); }
        }

        /// <summary>
        /// Writes the settings file with the '=' pairs the options reader takes, or none at all.
        /// </summary>
        internal static void Settings(params string[] lines)
        {
            foreach (string suffix in new[] { "22536", "22574", "22610" })
            {
                File.Delete(Application.StartupPath + suffix);
            }
            File.Delete(Path.Combine(Application.StartupPath, "saveobject.bin"));
            if (lines.Length > 0)
            {
                File.WriteAllLines(SettingsFile, lines);
            }
            foreach (Type type in new[] { typeof(Settings2.Dota2Config), typeof(SettingsStore.SettingsManager), typeof(LocalFileStore.ConfigFileStore) })
            {
                type.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            }
        }

        /// <summary>
        /// The key-binding dialog reads three launch options under ids its save does not write,
        /// so the file holds them.
        /// </summary>
        internal static void StandIn()
        {
            Settings("DOTA2_FOLDER=" + Path.Combine(Game, "dota"), "STEAM_FOLDER=" + Path.Combine(Game, "steam"), "DOTA2_VERSION=1", "6868=c", "6880=a", "6892=d");
        }

        internal static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        internal static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        internal static MouseEventArgs Click
        {
            get { return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0); }
        }

        /// <summary>
        /// Runs the action while a timer answers every modal form it opens with the result, and
        /// returns how many were answered.
        /// </summary>
        internal static int Answering(DialogResult result, Action action)
        {
            // A quit left by an earlier test's ExitApplication would end the next modal loop at once.
            Application.DoEvents();
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    answered.Add(form);
                    form.DialogResult = result;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return answered.Count;
        }
    }
}
