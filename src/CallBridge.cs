/*
 * Holds a named entry whose bytes are staged: reads append to a waiting buffer, and only a flush
 * copies that buffer into the content whose length he() reports, then empties it. A separate item
 * list is re-sorted after every addition, and Z9E() exposes it read-only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using s6rwFhbVOOKNHFaP5ew;
using ysa0A9AdFXeaZ1UlqXV;

namespace DelegateBridge
{
    internal sealed class CallBridge : IBitReader
    {
        private readonly String name;
        private byte[] content = new byte[0];
        private readonly MemoryStream waiting = new MemoryStream();
        private readonly List<String> items = new List<String>();

        internal CallBridge(String name) {
            this.name = name;
        }

        internal String jZ8DohwWvl() => name;
        internal void hTug9TFnsu(Stream stream) => stream.CopyTo(waiting);
        internal void zhYghm6L4B() { content = waiting.ToArray(); waiting.SetLength(0); }
        internal bool jPOVswIO3R() => waiting.Length == 0;
        internal void RpjDWRdnW3(Stream stream) { hTug9TFnsu(stream); zhYghm6L4B(); }
        internal void BEJgBGaMNO(String item, ItemSorter sorter) { items.Add(item); zLWgfUoLG2(sorter); }
        /// <summary>
        /// Sorts ordinally first and reverses only for Descending, so adding "b" then "a" ascending
        /// gives "a", "b".
        /// </summary>
        internal void zLWgfUoLG2(ItemSorter sorter)
        {
            items.Sort(String.CompareOrdinal);
            if (sorter == ItemSorter.Descending) { items.Reverse(); }
        }
        uint IBitReader.he() => (uint)content.Length;
        object IBitReader.Z9E() => items.AsReadOnly();
    }
}
