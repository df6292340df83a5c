using System;
using System.Collections.Generic;
using System.Linq;

namespace CyraVel.Activities.Support.TransactionReceipt
{
    /// <summary>
    /// Builds the text of a receipt from its numbered sections. The sections are given from the
    /// bottom of the receipt up: each one goes in front of those given before it.
    /// </summary>
    public abstract class ReceiptItemBuilder
    {
        private readonly LinkedList<string> _sections = new LinkedList<string>();
        private int _offsetLeft;

        public abstract void outputData2();
        public abstract void outputData3();
        public abstract void outputData4(string header);
        public abstract void outputData5();
        public abstract void outputData6();
        public abstract void outputData7();
        public abstract void outputData8(string providerName);
        public abstract void outputData9();
        public abstract void outputData10();
        public abstract void outputData11(string balanceText);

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
