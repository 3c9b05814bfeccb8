/*
 * Models one service host as a URL, a description and a disabled flag. Parse builds a host from a
 * comma-separated line, and ToString writes it back as a headerless CSV row. GetHashCode hashes
 * that same CSV text. The data-annotation attributes route validation of HostUrl to
 * ValidateHostUrl.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ServiceStack;
using ServiceStack.Text;

namespace Quavonix.Private.Contracts.Topology
{
    public class SvcHost
    {

        /// <summary>
        /// Without headers, ToCsv yields only the data row.
        /// </summary>
        static SvcHost()
        {
            CsvConfig<SvcHost>.OmitHeaders = true;
        }

        [Required]
        [CustomValidation(typeof(SvcHost), "ValidateHostUrl")]
        public string HostUrl { get; set; }

        public string HostDescription { get; set; }

        public bool HostDisabled { get; set; }

        /// <summary>
        /// Fields are positional and trimmed, so "url, main, true" sets all three. Missing fields
        /// keep their defaults, extra fields are ignored, and a third field other than true or
        /// false makes bool.Parse throw.
        /// </summary>
        public static SvcHost Parse(string host)
        {
            var data = host.Split(',');
            if (data.Length < 1)
                throw new ArgumentException(@"Invalid host specification", "host");
            var ret = new SvcHost { HostUrl = data[0].Trim() };
            if (data.Length > 1) ret.HostDescription = data[1].Trim();
            if (data.Length > 2) ret.HostDisabled = bool.Parse(data[2].Trim());
            return ret;
        }

        public static ValidationResult ValidateHostUrl(string url, ValidationContext validationContext)
        {
            try
            {
                // Relative or malformed URLs throw here, and the exception message becomes the
                // validation error. Scheme is lower-cased, so an upper-case HTTPS still passes.
                var uri = new Uri(url);
                if (uri.Scheme != "http" && uri.Scheme != "https")
                    return new ValidationResult(@"Invalid URL specification: unsupported scheme", new[] { @"Url" });
            }
            catch (Exception ex)
            {
                return new ValidationResult(ex.Message, new[] { @"Url" });
            }
            return ValidationResult.Success;
        }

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
