/*
 * Shared helpers for the form tests: a login done once, reflection access to a form's fields and
 * methods, and a handler that answers modal dialogs while a test action runs. The handler works
 * because a WinForms timer tick is delivered by whatever message loop is running, including the
 * loop a modal dialog starts. It can therefore close a dialog that would otherwise block the test
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BibliotekaKlasa.BazneKlase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace POS.Tests
{
    // Logs in once as the program's start does, and closes the modal dialogs a test's action opens.
    static class TestPomoc
    {
        /// <summary>
        /// Runs on the first use of the class, so the login happens once per test run.
        /// </summary>
        static TestPomoc() { Program.Prijava(); }

        /// <summary>
        /// Has no body; calling it only makes sure the static constructor, and with it the login,
        /// has run.
        /// </summary>
        public static void Prijavi() { }

        public static T Polje<T>(object forma, string naziv)
        {
            Type t = forma.GetType();
            while (t.GetField(naziv, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) t = t.BaseType;
            return (T)t.GetField(naziv, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(forma);
        }

        public static object Pozovi(object forma, string metod, params object[] argumenti)
        {
            return forma.GetType().GetMethod(metod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(forma, argumenti);
        }

        // Runs the action; every dialog it opens is read and answered with the given result. Returns the dialogs' texts.
        public static List<string> SaDijalozima(Action radnja, DialogResult odgovor = DialogResult.OK)
        {
            List<string> tekstovi = new List<string>();
            Timer tajmer = new Timer { Interval = 50 };
            tajmer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    PorukaForma poruka = f as PorukaForma;
                    tekstovi.Add(poruka != null ? poruka.lblPoruka.Text : f.Text);
                    // A PorukaForma gets the given answer, or OK when OK was given, and any other
                    // modal form is cancelled; with Yes, a message box gets Yes and a lookup
                    // dialog gets Cancel.
                    f.DialogResult = poruka != null && odgovor != DialogResult.OK ? odgovor : (poruka != null ? DialogResult.OK : DialogResult.Cancel);
                }
            };
            tajmer.Start();
            // DoEvents lets pending messages, and a last tick, be handled before the timer is
            // stopped.
            try { radnja(); Application.DoEvents(); }
            finally { tajmer.Stop(); tajmer.Dispose(); }
            return tekstovi;
        }
    }
}
