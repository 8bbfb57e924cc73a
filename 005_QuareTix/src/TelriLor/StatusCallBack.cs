/*
 * Callback signature whose two StringBuilder arguments marshal as null-terminated ANSI strings for
 * unmanaged code.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace QuareTix.TelriLor
{
    public delegate void StatusCallBack(
        [MarshalAs(UnmanagedType.LPStr)] StringBuilder eventName,
        [MarshalAs(UnmanagedType.LPStr)] StringBuilder statusMsg);
}
