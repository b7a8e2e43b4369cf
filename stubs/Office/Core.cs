// Stand-in for the Office shared object model (Microsoft.Office.Core): the command bars Excel shows and the
// comment-shape kind the workbooks set. Only what the workbooks call.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoAutoShapeType { msoShapeRectangle = 1, msoShapeRoundedRectangle = 5 }

    // The stand-in Excel has no built-in command bars, and the workbooks add none.
    public class CommandBars : IEnumerable
    {
        private readonly List<CommandBar> _bars = new List<CommandBar>();

        public int Count => _bars.Count;
        public IEnumerator GetEnumerator() => _bars.GetEnumerator();
    }

    public class CommandBar
    {
        public void Reset()
        {
        }
    }
}
