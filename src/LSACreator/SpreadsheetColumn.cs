/*
 * Describes one spreadsheet column: a header id plus delegates that read and write a row object's
 * cell as text, with a lock flag and word wrap on by default.
 */
using System;

namespace LSACreator
{
    public class SpreadsheetColumn
    {
        public string HeaderId { get; private set; }
        public Func<object, string> ValueGetter { get; private set; }
        public Action<object, string> ValueSetter { get; private set; }
        public bool Locked { get; set; }
        public bool WordWrap { get; set; } = true;

        public SpreadsheetColumn(string headerId, Func<object, string> valueGetter, Action<object, string> valueSetter)
        {
            HeaderId = headerId;
            ValueGetter = valueGetter;
            ValueSetter = valueSetter;
        }
    }
}
