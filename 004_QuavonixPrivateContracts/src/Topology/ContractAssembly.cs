/*
 * Describes a contract assembly by name and optional description, read from a comma-separated spec
 * by Parse and written back as a headerless CSV row by ToString, whose text also drives
 * GetHashCode.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ServiceStack;
using ServiceStack.Text;

namespace Quavonix.Private.Contracts.Topology
{
    public class ContractAssembly
    {
        static ContractAssembly()
        {
            CsvConfig<ContractAssembly>.OmitHeaders = true;
        }
        private string assemblyName;
        private string assemblyDescription;

        /// <summary>
        /// Text after the first comma is the description and anything past a second comma is
        /// dropped: "Foo.Contracts, Billing, x" gives name "Foo.Contracts" and description
        /// "Billing".
        /// </summary>
        public static ContractAssembly Parse(string assembly)
        {
            string[] arr = assembly.Split(',');
            if (!(arr.Length >= 1)) throw new ArgumentException("Invalid contract assembly specification", "assembly");

            var obj = new ContractAssembly()
            {
                AssemblyName = arr[0].Trim(),
            };
            if (arr.Length > 1) obj.AssemblyDescription = arr[1].Trim();

            return obj;
        }

        [Required]
        public string AssemblyName { get { return assemblyName; } set { assemblyName = value; } }
        public string AssemblyDescription { get { return assemblyDescription; } set { assemblyDescription = value; } }

        public override string ToString()
        {
            return this.ToCsv();
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }
}
