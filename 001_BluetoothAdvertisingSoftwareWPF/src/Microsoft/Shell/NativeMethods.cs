/*
 * Declares Windows interop: a message-handler delegate shape over the WM enum, and a wrapper that
 * splits a command-line string into arguments with the shell's CommandLineToArgvW. The wrapper
 * calls the native function and copies each returned wide string into a managed array. It then
 * frees the native block with LocalFree in a finally block, after the copies are made.
 */
using Microsoft.Shell;

namespace Microsoft.Shell
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Window message identifiers, as MessageHandler receives them.
    /// </summary>
    internal enum WM
    {
    }

    /// <summary>
    /// Skips the runtime's security stack walk on calls into the native methods declared here.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods
    {
        public delegate IntPtr MessageHandler(WM uMsg, IntPtr wParam, IntPtr lParam, out bool handled);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "CommandLineToArgvW")]
        private static extern IntPtr _CommandLineToArgvW(
            [MarshalAs(UnmanagedType.LPWStr)] string cmdLine,
            out int numArgs);

        [DllImport("kernel32.dll", SetLastError = true, EntryPoint = "LocalFree")]
        private static extern IntPtr _LocalFree(IntPtr hMem);

        public static string[] CommandLineToArgvW(string cmdLine)
        {
            IntPtr argv = IntPtr.Zero;
            try
            {
                int numArgs = 0;
                argv = _CommandLineToArgvW(cmdLine, out numArgs);
                if (argv == IntPtr.Zero)
                {
                    throw new Win32Exception();
                }
                var result = new string[numArgs];

                for (int i = 0; i < numArgs; i++)
                {
                    // Entries are pointer-sized, so argument i sits at byte offset i times 4 or 8;
                    // on 64-bit, i = 2 reads offset 16.
                    IntPtr currArg = Marshal.ReadIntPtr(argv, i * Marshal.SizeOf(typeof(IntPtr)));
                    result[i] = Marshal.PtrToStringUni(currArg);
                }

                return result;
            }
            finally
            {
                _LocalFree(argv);
            }
        }
    }
}
