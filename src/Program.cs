/*
 * Starts the program with one form chosen by class name. Main finds a concrete Form type in this
 * assembly whose simple name equals the first argument, then takes a public constructor with
 * exactly as many parameters as the remaining arguments. It then logs in from the settings,
 * converts each text argument to its parameter's type, and runs the form. Usage errors, an unknown
 * form, no matching constructor and a bad argument all return 2; 0 is returned after the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Albeno.Systems.Configurations;

namespace POS
{
    static class Program
    {
        // POS.exe <FormClassName> [constructor arguments]: logs in as the settings say and runs that form.
        [STAThread]
        static int Main(string[] args)
        {
            Type tip = args.Length > 0 ? NadjiFormu(args[0]) : null;
            if (tip == null)
            {
                Console.Error.WriteLine(args.Length == 0 ? "Upotreba: POS.exe <NazivForme> [argumenti]" : "Nepoznata forma: " + args[0]);
                return 2;
            }
            string[] argumenti = args.Skip(1).ToArray();
            // Constructors are matched by count only, and only public ones are returned.
            // FrmSignalRazmenaPanel with two arguments therefore gets its (Guid, Int32)
            // constructor.
            ConstructorInfo konstruktor = tip.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == argumenti.Length);
            if (konstruktor == null)
            {
                Console.Error.WriteLine("Forma " + tip.Name + " nema konstruktor sa " + argumenti.Length + " argumenata");
                return 2;
            }
            Application.EnableVisualStyles();
            // The login runs before the arguments are converted and before the form's constructor
            // is invoked.
            Prijava();
            object[] vrednosti;
            try
            {
                // A conversion failure for any argument is caught below and ends with code 2,
                // after the login has already run.
                vrednosti = konstruktor.GetParameters().Select((p, i) => Pretvori(argumenti[i], p.ParameterType)).ToArray();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Neispravan argument: " + ex.Message);
                return 2;
            }
            Application.Run((Form)konstruktor.Invoke(vrednosti));
            return 0;
        }

        internal static Type NadjiFormu(string naziv)
        {
            // The match is on the simple, case-sensitive name; when two namespaces hold the same
            // name, the first type found wins.
            return typeof(Program).Assembly.GetTypes().FirstOrDefault(t => t.Name == naziv && typeof(Form).IsAssignableFrom(t) && !t.IsAbstract);
        }

        internal static void Prijava()
        {
            // Int32.Parse throws on a setting that is not a number. This call is outside Main's
            // try, so such a setting ends the program with an unhandled exception.
            BazneKlase.Setuj.Prijava(Int32.Parse(AppSettingsHelper.Podesavanje("Preduzece")),
                Int32.Parse(AppSettingsHelper.Podesavanje("Jezik")), Int32.Parse(AppSettingsHelper.Podesavanje("Korisnik")));
        }

        internal static object Pretvori(string tekst, Type tip)
        {
            // Dates are accepted only as dd.MM.yyyy or yyyy-MM-dd; any other form throws.
            if (tip == typeof(DateTime))
                return DateTime.ParseExact(tekst, new[] { "dd.MM.yyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            // Other types go through their invariant-culture converter, so "15" becomes an Int32
            // and a Guid's text becomes a Guid.
            return TypeDescriptor.GetConverter(tip).ConvertFromInvariantString(tekst);
        }
    }
}
