using System.Collections.Generic;
using System.Linq;
using CyraVel.Activities.Support;

namespace CyraVel.Activities.ApplicationActions.Print
{
    /// <summary>
    /// A receipt to print: its header, the text of its builder activities, its footer, and where it
    /// goes.
    /// </summary>
    public class PrintData
    {
        public string Header { get; set; }

        public string Footer { get; set; }

        public IEnumerable<string> DestinationBeans { get; set; }

        public List<IResultActivity<string>> BuilderActivities { get; } = new List<IResultActivity<string>>();

        /// <summary>
        /// The receipt's text, a line for the header, each builder's text and the footer that are
        /// not empty.
        /// </summary>
        public string ToStringData()
        {
            var parts = new[] { Header }.Concat(BuilderActivities.Select(builder => builder.Execute())).Concat(new[] { Footer });
            return string.Join(System.Environment.NewLine, parts.Where(part => !string.IsNullOrEmpty(part)).Select(part => part.TrimEnd()));
        }
    }
}
