// Stand-in for the XpressLink2 device library (XCharge.XpressLink2.XLEmv) that
// PPDeviceConfiguration loads at run time. It parses the /KEY:VALUE request tokens and
// answers from them; no PIN pad is driven.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace XCharge.XpressLink2
{
    public class XLEmv
    {
        /// <summary>
        /// Runs the request given as /KEY:VALUE tokens and returns the answer in <paramref name="result"/>.
        /// </summary>
        public bool Execute(string parameters, out string result)
        {
            var tokens = Parse(parameters);
            string transactionType;
            tokens.TryGetValue("TRANSACTIONTYPE", out transactionType);
            if (string.Equals(transactionType, "PPDEDITSETUP", StringComparison.OrdinalIgnoreCase))
            {
                string filter;
                tokens.TryGetValue("EDITSETUPFILTER", out filter);
                result = "/RESULT:SUCCESS /TRANSACTIONTYPE:PPDEDITSETUP /EDITSETUPFILTER:" + (filter ?? "All")
                    + " /DESCRIPTION:Setup edited for " + (filter ?? "all devices");
                return true;
            }
            result = "/RESULT:FAILED /DESCRIPTION:Unknown transaction type " + (transactionType ?? "(none)");
            return false;
        }

        private static Dictionary<string, string> Parse(string parameters)
        {
            var tokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match match in Regex.Matches(parameters ?? "", @"/(\w+):(\S*)"))
            {
                tokens[match.Groups[1].Value] = match.Groups[2].Value;
            }
            return tokens;
        }
    }
}
