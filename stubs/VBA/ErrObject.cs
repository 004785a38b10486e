// Stand-in for VBA's Err object from the VBA type library, which no registry serves.
// ErrObject holds only the members that a caller here reads; Err is the object
// that a caller fills as VBA's runtime fills Err when an error is raised.
using System.Runtime.InteropServices;

namespace VBA
{
    [Guid("2580A927-E413-4BDE-84C3-E93324AF85B4")]
    public interface ErrObject
    {
        int Number { get; }
        string Description { get; }
        string Source { get; }
        string HelpFile { get; }
        int HelpContext { get; }
        int LastDllError { get; }
        void Clear();
    }

    public class Err : ErrObject
    {
        public int Number { get; set; }
        public string Description { get; set; } = "";
        public string Source { get; set; } = "";
        public string HelpFile { get; set; } = "";
        public int HelpContext { get; set; }
        public int LastDllError { get; set; }

        public void Clear()
        {
            Number = 0;
            Description = Source = HelpFile = "";
            HelpContext = LastDllError = 0;
        }
    }
}
