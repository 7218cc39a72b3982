/*
 * Loads each file named on the command line into a CallBridge entry, groups entry names by file
 * extension, then prints each entry's byte count with the names sharing its extension, and finally
 * lists all names in case-insensitive order. An exception from any step prints its message, and
 * the loop moves on to the next argument.
 */
using System;
using System.IO;
using DelegateBridge;
using FileArchive;
using kSBmHJAh3RopHvQ1YCP;
using O7ieRJZpYsIOu6hJbDV;
using ysa0A9AdFXeaZ1UlqXV;

EntryCollection entries = new EntryCollection();
foreach (String path in args)
{
    try
    {
        CallBridge entry = new CallBridge(Path.GetFileName(path));
        object stream = File.OpenRead(path);
        EntryCollection.LoadFromStream(entry, stream);
        EntryCollection.CloseStream(stream);
        EntryCollection.AddItem(entry, path, ItemSorter.Ascending);
        entries.Add(entry);
        entries.Lookup(KeyOf(path)).Names.Add(entry.jZ8DohwWvl());
    }
    catch (Exception error)
    {
        EntryCollection.PrintMessage(EntryCollection.GetErrorMessage(error));
    }
}
foreach (CallBridge entry in entries)
{
    String name = entry.jZ8DohwWvl();
    // The same-extension list also holds the entry's own name, because each loaded entry added it
    // under its own key.
    EntryCollection.PrintMessage(EntryCollection.ForwardCall(name, ": " + EntryCollection.GetSize(entry) + " bytes; same extension: ", String.Join(", ", entries.Lookup(KeyOf(name)).Names)));
}
EntryCollection.PrintMessage("By name: " + String.Join(", ", entries.SortedByName(StringComparison.OrdinalIgnoreCase).ConvertAll(entry => entry.jZ8DohwWvl())));

// A new key is built on every call from the extension alone, dot included, so "a.txt" and "b.txt"
// map to one Lookup state.
static object KeyOf(String path) => new yN6xXjAiblHub8wMroY(new KeyToken(Path.GetExtension(path)));
