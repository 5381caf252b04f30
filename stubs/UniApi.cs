// Stand-in for the app's native shell: a protocol call writes one line with its url and data.
using System;
using System.Collections.Generic;

namespace UniApi
{
    public static class UNI
    {
        public static NativeBridge Native { get; } = new NativeBridge();
    }

    public class NativeBridge
    {
        public void OpenProtocolForSuccess(string url, Dictionary<string, string> data)
        {
            Console.WriteLine($"UNI.Native.OpenProtocolForSuccess({url}, {string.Join(", ", data)})");
        }
    }
}
