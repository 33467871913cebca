// Stand-in for dtSearch.Engine.JobErrorInfo (the errors of an index or search job), written from its callers.
using System;
using System.Collections.Generic;

namespace dtSearch.Engine
{
    [Serializable]
    public class JobErrorInfo
    {
        private readonly List<int> _codes = new List<int>();
        private readonly List<string> _messages = new List<string>();

        public int Count { get { return _codes.Count; } }
        public int Code(int i) { return _codes[i]; }
        public string Message(int i) { return _messages[i]; }

        internal void Add(int code, string message)
        {
            _codes.Add(code);
            _messages.Add(message);
        }
    }
}
