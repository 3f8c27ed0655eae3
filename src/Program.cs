using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using SyroNixCore;

namespace SyroNix
{
    public static class Program
    {
        /// <summary>
        /// The forms that the start runs by name.
        /// </summary>
        public static readonly Dictionary<string, Func<Form>> Forms = new Dictionary<string, Func<Form>>
        {
            { "Manage", () => new Manage() },
            { "Data", () => new Data() },
            { "CL_Address", () => new CL_Address() },
            { "CL_Adm_District", () => new CL_Adm_District() },
            { "CL_Soil_Subkind_Adj", () => new CL_Soil_Subkind_Adj() },
            { "CL_Texture", () => new CL_Texture() },
            { "CL_Uslov", () => new CL_Uslov() },
            { "CL_NetWork", () => new CL_NetWork() },
            { "CalculationTables", () => new CalculationTables() },
            { "FormularFODClassifLoad", () => new FormularFODClassifLoad() }
        };

        /// <summary>
        /// Reads the connection string from the configuration and creates the named form, Manage without a name.
        /// </summary>
        public static Form Start(string[] args)
        {
            DBEngine.connectionString = ConfigurationManager.ConnectionStrings["SyroNix"].ConnectionString;
            return Forms[args.Length > 0 ? args[0] : "Manage"]();
        }

        /// <summary>
        /// SyroNix.exe [FormName]: runs the named form.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && !Forms.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("Неизвестная форма: " + args[0] + ". Формы: " + string.Join(", ", Forms.Keys));
                Environment.Exit(2);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start(args));
        }
    }
}
