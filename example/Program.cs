/*
 * Runs the calculator from the command line: the first argument is the Access database file, and
 * each later "name=value" argument sets the ControlValvePkg public field of that name by
 * reflection. It then calls the three IDDPDimension queries on one DDPDimCalc and prints each
 * result.
 */
using System;
using System.Reflection;

namespace FenriMex
{
    /* does the DDP program's part: Example.exe DATABASE [field=value ...] */
    class Program
    {
        static void Main(string[] args)
        {
            object pkg = new ControlValvePkg();
            for (int i = 1; i < args.Length; i++)
            {
                // A count of 2 splits only at the first '=', so "a=b=c" gives the name "a" and the
                // value "b=c".
                string[] setting = args[i].Split(new char[] { '=' }, 2);
                FieldInfo field = typeof(ControlValvePkg).GetField(setting[0]);
                // Convert.ChangeType turns the argument text into the field's own type before it
                // is stored.
                field.SetValue(pkg, Convert.ChangeType(setting[1], field.FieldType));
            }
            ControlValvePkg cvpkg = (ControlValvePkg)pkg;

            // The database file from the first argument goes into the same Jet connection string
            // that the parameterless constructor builds.
            IDDPDimension calc = new DDPDimCalc("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + args[0]);

            int ddpid = 0;
            string ddpcode = "", ddpdesc = "";
            bool found = calc.CvGetDDPCode(ref cvpkg, ref ddpid, ref ddpcode, ref ddpdesc);
            Console.WriteLine("CvGetDDPCode: {0} {1} {2} {3}", found, ddpid, ddpcode, ddpdesc);

            double wtLbs = 0.0, wtKg = 0.0;
            found = calc.CvGetPackageWeight(ref cvpkg, ref wtLbs, ref wtKg);
            Console.WriteLine("CvGetPackageWeight: {0} {1} lb {2} kg", found, wtLbs, wtKg);

            DDPDimension[] dims = calc.CvGetDDPDimensions(ref cvpkg);
            Console.WriteLine("CvGetDDPDimensions: {0}", dims.Length);
            foreach (DDPDimension dim in dims)
                Console.WriteLine("  {0} {1}: {2} in {3} mm", dim.dimName, dim.dimDesc, dim.dimIN, dim.dimMM);
        }
    }
}
