/*
 * Tests the observable rules of EntryCollection and its static helpers over CallBridge. These
 * cover enumeration in insertion order with duplicate names refused, and an enumerator that fails
 * once the collection changes. They also cover staged reads that count toward size only after a
 * flush, items re-sorted on each addition, name sorting under a chosen comparison, and one shared
 * state per key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DelegateBridge;
using FileArchive;
using kSBmHJAh3RopHvQ1YCP;
using O7ieRJZpYsIOu6hJbDV;
using Xunit;
using ysa0A9AdFXeaZ1UlqXV;

namespace FileArchive.Tests
{
    public class EntryCollectionTests
    {
        [Fact]
        public void EnumeratesEachEntryOnce()
        {
            EntryCollection entries = new EntryCollection();
            entries.Add(new CallBridge("a"));
            entries.Add(new CallBridge("b"));
            Assert.Equal(new[] { "a", "b" }, new List<CallBridge>(entries).ConvertAll(e => e.jZ8DohwWvl()).ToArray());
            // A distinct entry that reuses the name "a" must be refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => entries.Add(new CallBridge("a")));

            IEnumerator<CallBridge> items = entries.GetEnumerator();
            while (items.MoveNext()) { }
            // Once exhausted, the enumerator stays at its end, and Reset must throw instead of
            // rewinding.
            Assert.False(items.MoveNext());
            Assert.Throws<NotSupportedException>(() => items.Reset());

            items = entries.GetEnumerator();
            items.MoveNext();
            entries.Add(new CallBridge("c"));
            // Adding "c" after enumeration started must make the next MoveNext throw.
            Assert.Throws<InvalidOperationException>(() => items.MoveNext());
        }

        [Fact]
        public void FlushMakesWaitingBytesTheContent()
        {
            CallBridge entry = new CallBridge("a");
            EntryCollection.ReadItemFrom(entry, new MemoryStream(new byte[3]));
            EntryCollection.ReadItemFrom(entry, new MemoryStream(new byte[2]));
            // Three and then two bytes sit waiting, so the entry is not ready and its size stays 0
            // until a flush moves all 5 into the content.
            Assert.False(EntryCollection.IsReady2(entry));
            Assert.Equal(0u, EntryCollection.GetSize(entry));
            EntryCollection.Flush2(entry);
            Assert.True(EntryCollection.IsReady2(entry));
            Assert.Equal(5u, EntryCollection.GetSize(entry));
            // Loading reads and flushes in one step, so the 4 new bytes replace the 5 flushed ones
            // rather than adding up to 9.
            EntryCollection.LoadFromStream(entry, new MemoryStream(new byte[4]));
            Assert.Equal(4u, EntryCollection.GetSize(entry));
        }

        [Fact]
        public void ItemsKeepTheSortersOrder()
        {
            CallBridge entry = new CallBridge("a");
            EntryCollection.AddItem(entry, "b", ItemSorter.Ascending);
            EntryCollection.AddItem(entry, "a", ItemSorter.Ascending);
            // Adding "b" before "a" still reads back as "a", "b", which shows the list is sorted
            // on every addition and not only on request.
            Assert.Equal(new[] { "a", "b" }, (IEnumerable)EntryCollection.GetValue(entry));
            EntryCollection.SortBy(entry, ItemSorter.Descending);
            Assert.Equal(new[] { "b", "a" }, (IEnumerable)EntryCollection.GetValue(entry));
            Assert.Equal(2, EntryCollection.CountItems(EntryCollection.GetValue(entry)));
        }

        [Fact]
        public void SortsByNameUnderTheGivenComparison()
        {
            EntryCollection entries = new EntryCollection();
            entries.Add(new CallBridge("a"));
            entries.Add(new CallBridge("B"));
            // Ordinally, uppercase "B" sorts before "a", while ignoring case puts "a" first.
            Assert.Equal("B", entries.SortedByName(StringComparison.Ordinal)[0].jZ8DohwWvl());
            Assert.Equal("a", entries.SortedByName(StringComparison.OrdinalIgnoreCase)[0].jZ8DohwWvl());
        }

        [Fact]
        public void LookupKeepsOneStatePerKey()
        {
            EntryCollection entries = new EntryCollection();
            entries.Lookup(new yN6xXjAiblHub8wMroY(new KeyToken(".txt"))).Names.Add("a.txt");
            // A separately built key holding an equal ".txt" token must reach the same state, and
            // a key never seen before gets an empty Names list.
            Assert.Equal(new[] { "a.txt" }, entries.Lookup(new yN6xXjAiblHub8wMroY(new KeyToken(".txt"))).Names);
            Assert.Empty(entries.Lookup(new yN6xXjAiblHub8wMroY(new KeyToken(".md"))).Names);
        }
    }
}
