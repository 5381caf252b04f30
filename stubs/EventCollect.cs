// Stand-in for the statistics service: each call writes one line naming the call and its arguments.
using System;

namespace Babybus.Uno
{
    public static class EventCollect
    {
        private static void Write(string call, params string[] args)
        {
            Console.WriteLine($"EventCollect.{call}({string.Join(", ", args)})");
        }

        public static void SendAiolo(string id, string desc1, string desc2) => Write(nameof(SendAiolo), id, desc1, desc2);

        public static void AiolosEventBegin(string id, string desc1) => Write(nameof(AiolosEventBegin), id, desc1);

        public static void AiolosEventBegin(string id, string desc1, string desc2) => Write(nameof(AiolosEventBegin), id, desc1, desc2);

        public static void AiolosEventEnd(string id) => Write(nameof(AiolosEventEnd), id);

        public static void Sends(string id) => Write(nameof(Sends), id);

        public static void SendEvent(string id) => Write(nameof(SendEvent), id);

        public static void Append(string message) => Write(nameof(Append), message);

        public static void PagePath(string sceneName, string elementName) => Write(nameof(PagePath), sceneName, elementName);

        public static void PageBegin(string pageName) => Write(nameof(PageBegin), pageName);

        public static void PageEnd(string pageName) => Write(nameof(PageEnd), pageName);
    }
}
