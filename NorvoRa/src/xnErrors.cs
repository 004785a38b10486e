using System.Runtime.InteropServices;

namespace NorvoRa
{
    [ComImport]
    [Guid("07CD981C-3309-4FFA-B465-1121DE914EB7")]
    [CoClass(typeof(xnErrorsClass))]
    public interface xnErrors : _xnErrors, __xnErrors_Event
    {
    }
}
