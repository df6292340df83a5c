using System;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Support.TransactionReceipt
{
    /// <summary>
    /// Builds the text of a receipt from its sections. The sections are given from the
    /// bottom of the receipt up: each one goes in front of those given before it.
    /// </summary>
    public abstract class ReceiptItemBuilder
    {
        private readonly LinkedList<string> _sections = new LinkedList<string>();
        private int _offsetLeft;

        public abstract void AddBlankLine();
        public abstract void AddRule();
        public abstract void AddHeader(string header);
        public abstract void AddTitle();
        public abstract void StartTimer();
        public abstract void OpenDevice();
        public abstract void ClaimDevice(string providerName);
        public abstract void CloseDevice();
        public abstract void StopTimer();
        public abstract void AddBalance(string balanceText);

        /// <summary>
        /// Indents every line of the receipt by the given number of columns.
        /// </summary>
        public void offsetLeft(int columns)
        {
            _offsetLeft = columns;
        }

        /// <summary>
        /// The receipt's text, its sections from the top down.
        /// </summary>
        public string itemData()
        {
            var margin = new string(' ', _offsetLeft);
            return string.Concat(_sections.SelectMany(section => section.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
                .Select(line => margin + line + Environment.NewLine));
        }

        /// <summary>
        /// Puts a section in front of those given before it.
        /// </summary>
        protected void AddSection(string text)
        {
            _sections.AddFirst(text);
        }
    }
}
